using System;
using Tallara.Mobile.Services;
using SQLite;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    /// <summary>
    /// 教学资料实体
    /// </summary>
    public class DocumentEntity:IDocumentEntity
    {
        /// <summary>
        /// The database assigns Id on insert; leave it zero on new rows.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        
        /// <summary>
        /// 对应的教学资料源资源码
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 资料名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 本地路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文件大小（以字节为单位）
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
