using System;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    ///  <summary>
    /// 用户消息实体类
    /// </summary>
    public interface IUserMessageEntity
    {
        /// <summary>
        /// 消息跳转链接
        /// </summary>
        Uri ActionUri { get; set; }

        /// <summary>
        /// 消息数量
        /// </summary>
        int Count { get; set; }

        /// <summary>
        /// 消息Id
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 消息图片地址
        /// </summary>
        string ImagePath { get; set; }

        /// <summary>
        /// 消息置顶标志
        /// </summary>
        bool IsFixed { get; set; }

        /// <summary>
        /// 消息主题
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        /// 消息摘要
        /// </summary>
        string Summary { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        DateTime UpdateTime { get; set; }
    }
}
