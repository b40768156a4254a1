namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// Js 触发的Action 输入对象
    /// </summary>
    public class InvokeActionDataInput
    {
        /// <summary>
        /// 安装事件名称
        /// </summary>
        public string EventName { get; set; }
        /// <summary>
        /// 要提交的Json数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 回调Id
        /// </summary>
        public string CallBackId { get; set; }
    }
}
