using System;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    /// <summary>
    /// 教学班表
    /// </summary>
    public interface ITeachingClassEntity
    {
        /// <summary>
        /// 班级Id
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 班级名
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 封面地址
        /// </summary>
        string Cover { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        DateTime CreateTime { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        string SubjectName { get; set; }

        /// <summary>
        /// 课程代码
        /// </summary>
        string SubjectCode { get; set; }

        /// <summary>
        /// 是否已收藏
        /// </summary>
        bool IsCollected { get; set; }
    }
}
