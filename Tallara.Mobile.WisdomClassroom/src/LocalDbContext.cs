/*
 * A SQLite connection that opens the database read-write, creating the file if absent. It creates
 * each entity table the first time it finds it missing, and calls a seeding hook right after
 * creating the message and class tables.
 */
using Tallara.Mobile.WisdomClassroom.Entities;
using SQLite;
using System.Linq;

namespace Tallara.Mobile.WisdomClassroom
{
    public class LocalDbContext : SQLiteConnection
    {
        /// <summary>
        /// FullMutex serializes calls so the one shared connection can serve several threads; the
        /// final true stores DateTime values as ticks.
        /// </summary>
        public LocalDbContext(string databaseFilePath)
            : base(databaseFilePath,
                SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.SharedCache,
                true)
        {

        }

        /// <summary>
        /// GetTableInfo yields no columns for a missing table, so each table is created once and
        /// existing rows survive later launches.
        /// </summary>
        internal void InitTables()
        {
            // 检测用户消息表
            if (!GetTableInfo(typeof(UserMessageEntity).Name).Any())
            {
                CreateTable<UserMessageEntity>();

                InsertTestDataForUserMessageEntity();
            }

            // 检测教学班表
            if (!GetTableInfo(typeof(TeachingClassEntity).Name).Any())
            {
                CreateTable<TeachingClassEntity>();

                InsertTestDataForTeachingClassEntity();
            }

            // 检测教学资料表
            if (!GetTableInfo(typeof(DocumentEntity).Name).Any())
            {
                CreateTable<DocumentEntity>();
            }
            // 检测用户数据表
            if (!GetTableInfo(typeof(UserDataEntity).Name).Any())
            {
                CreateTable<UserDataEntity>();
            }
        }

        private void InsertTestDataForUserMessageEntity()
        {
          
        }

        private void InsertTestDataForTeachingClassEntity()
        {
           
        }
    }
}
