namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小应用启动选项
    /// </summary>
    public class MiniappLaunchOptions
    {
        /// <summary>
        /// 获取或设置是否启动的是外部嵌入的网页应用
        /// </summary>
        public bool IsWebUrl { get; set; }

        /// <summary>
        /// 获取或设置小应用的名字
        /// 当 IsWebUrl=true 时：此属性为外部网页的 URL
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置小应用的启动路径
        /// 当 IsWebUrl=true 时：此属性为外部网页应用的标题，用于到应用菜单中显示。
        /// </summary>
        public string LaunchPath { get; set; }

        /// <summary>
        /// 获取或设置小应用的启动的查询参数
        /// </summary>
        public string ParamString { get; set; }

        /// <summary>
        /// 获取或设置小应用的启动的版本，如果为空则使用最后安装或更新的版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 获取或设置一个值，表示是否显示导航条，
        /// 如果导航条覆盖小应用内容区域，请根据 BottomMargin 的指定读取该区域，
        /// 并自行计算小应用的内容已留出预留区块。
        /// </summary>
        public bool? HasNavigationBar { get; set; }
    }
}
