using SQLite;

namespace Tallara.Mobile.WisdomClassroom.Entities
{
    /// <summary>
    /// 用户数据实体类
    /// </summary>
    public class UserDataEntity
    {
        /// <summary>
        /// Key carries no unique index, so the same Key can be stored in more than one row.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// 数据Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 数据值
        /// </summary>
        public string Value { get; set; }
    }
}
