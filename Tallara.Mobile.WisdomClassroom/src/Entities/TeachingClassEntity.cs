using System;
using SQLite;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    /// <summary>
    /// 教学班表
    /// </summary>
    public class TeachingClassEntity : ITeachingClassEntity
    {
        /// <summary>
        /// 班级Id
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// 班级名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 封面地址
        /// </summary>
        public string Cover { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string SubjectName { get; set; }

        /// <summary>
        /// 课程代码
        /// </summary>
        public string SubjectCode { get; set; }

        /// <summary>
        /// 是否已收藏
        /// </summary>
        public bool IsCollected { get; set; }
    }
}
