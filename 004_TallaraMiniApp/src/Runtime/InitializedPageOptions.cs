namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 初始化小程序界面
    /// </summary>
    public class InitializedPageOptions
    {
    }
}
