/*
 * Stores string values by key as rows in the local database. Set inserts a row for a new key and
 * updates the existing row otherwise, Get returns null when no row matches, and the removal
 * methods delete one row or every row. Keys are matched as given, with no lowercasing.
 */
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Entities;
using System.Linq;

namespace Tallara.Mobile.WisdomClassroom.Services
{
    /// <summary>
    /// 用户数据存储服务
    /// </summary>
    public class UserDataStorageService : IUserDataStorageService
    {
        /// <summary>
        /// 本地数据库存储
        /// </summary>
        LocalDbContext LocalDb;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="localDb"></param>
        public UserDataStorageService(LocalDbContext localDb)
        {
            LocalDb = localDb;
        }

        /// <see cref="IUserDataStorageService.Get(string)"/>
        public string Get(string key)
        {
            // A null result means either no row for the key or a row whose stored value is null.
            var item = LocalDb.Table<UserDataEntity>().FirstOrDefault(m => m.Key == key);
            if (item != null)
                return item.Value;

            return null;
        }

        /// <see cref="IUserDataStorageService.Remove(string)"/>
        public void Remove(string key)
        {
            var item = LocalDb.Table<UserDataEntity>().FirstOrDefault(m => m.Key == key);
            if (item != null)
                LocalDb.Delete<UserDataEntity>(item.Id);
        }

        /// <see cref="IUserDataStorageService.RemoveAll"/>
        public void RemoveAll()
        {
            LocalDb.DeleteAll<UserDataEntity>();
        }

        /// <see cref="IUserDataStorageService.Set(string, string)"/>
        public void Set(string key, string value)
        {
            // Looking the key up before writing keeps one row per key, as long as rows are only
            // written through this method.
            var item = LocalDb.Table<UserDataEntity>().FirstOrDefault(m => m.Key == key);

            if (item == null)
            {
                item = new UserDataEntity();
                item.Key = key;

                item.Value = value;
                LocalDb.Insert(item);
            }
            else
            {
                item.Value = value;
                LocalDb.Update(item);
            }
        }
    }
}
