namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 页面初始化选项
    /// </summary>
    public class InitializedPageOptions
    {
    }
}
