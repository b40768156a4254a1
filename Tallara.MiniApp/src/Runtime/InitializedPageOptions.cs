namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 初始化小程序界面
    /// 页面初始化选项
    /// </summary>
    public class InitializedPageOptions
    {
    }
}
