/*
 * One installed mini-app as a row of a SQLite table, mapped by sqlite-net's attributes. Lists such
 * as launch paths, permissions and dependencies are kept as JSON text in single columns, so they
 * must be serialized before saving and parsed after loading, and the stored paths need the
 * environment root put in front before use.
 */
using System;
using SQLite;

namespace Tallara.MiniApp.Management.Entities
{
    /// <summary>
    /// 已安装小应用记录
    /// </summary>
    public class MiniappEntity
    {
        /// <summary>
        /// Set by SQLite on insert; a new row leaves it at 0 until then.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// 小应用名称（统一小写）
        /// </summary>
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// 图标路径（相对于环境根目录）
        /// </summary>
        public string Icon { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }

        public DateTime CreateTime { get; set; }

        public bool HasNavigationBar { get; set; }

        public int RuntimeVersionCode { get; set; }

        /// <summary>
        /// 启动路径（JSON 文本）
        /// </summary>
        public string LaunchPaths { get; set; }

        public string Main { get; set; }

        /// <summary>
        /// 权限（JSON 文本）
        /// </summary>
        public string Permissions { get; set; }

        /// <summary>
        /// 依赖（JSON 文本）
        /// </summary>
        public string Dependencies { get; set; }

        /// <summary>
        /// 保存路径（相对于环境根目录）
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// 应用保存在手机上的子目录名
        /// </summary>
        public string SubPathName { get; set; }

        public string DownloadUrl { get; set; }
    }
}
