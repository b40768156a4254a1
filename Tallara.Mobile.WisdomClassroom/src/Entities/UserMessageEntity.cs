using System;
using SQLite;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    /// <summary>
    /// 用户消息实体类
    /// </summary>
    public class UserMessageEntity : IUserMessageEntity
    {
        /// <summary>
        /// 消息Id
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// 消息跳转链接
        /// </summary>
        public Uri ActionUri { get; set; }

        /// <summary>
        /// 消息数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 消息图片地址
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 消息置顶标志
        /// </summary>
        public bool IsFixed { get; set; }

        /// <summary>
        /// 消息主题
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// 消息摘要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
