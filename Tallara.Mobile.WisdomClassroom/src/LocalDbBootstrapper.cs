/*
 * Opens or creates the SQLite database under a root folder, creates any missing tables, then
 * registers that one connection as a shared container singleton.
 */
using System.IO;
using Tallara.Mobile.Core.Dependency;


namespace Tallara.Mobile.WisdomClassroom
{
    /// <summary>
    /// 本地数据库初始化引导程序
    /// </summary>
    public static class LocalDbBootstrapper
    {
        public static void Initialize(string rootPath)
        {
            var dbPath = Path.Combine(rootPath, "tallara.db3");

            // The folder must exist before the connection creates the database file inside it.
            if (!Directory.Exists(rootPath))
            {
                Directory.CreateDirectory(rootPath);
            }

            var connection = new LocalDbContext(dbPath);

            // 初始化数据表
            connection.InitTables();

            // 设置连接单例
            IocManager.Instance.IocContainer.RegisterSingleton(connection);
        }
    }
}
