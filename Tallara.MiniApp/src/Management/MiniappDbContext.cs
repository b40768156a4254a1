/*
 * Opens or creates a SQLite database file for read-write use, serialized with full mutex and
 * shared cache, and InitTables creates the MiniappEntity table.
 */
using SQLite;

using Tallara.MiniApp.Management.Entities;

namespace Tallara.MiniApp.Management
{
    public class MiniappDbContext : SQLiteConnection
    {
        public MiniappDbContext(string databaseFilePath)
            : base(databaseFilePath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.SharedCache, true)
        {
        }

        internal void InitTables()
        {
            this.CreateTable<MiniappEntity>();
        }
    }
}
