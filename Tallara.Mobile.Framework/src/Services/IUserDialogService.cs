using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 自定义对话框
    /// </summary>
    public interface IUserDialogService
    {
        /// <summary>
        /// Alert对话框
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="okText"></param>
        /// <returns></returns>
        IDisposable Alert(string message, string title = null, string okText = "确定");
        /// <summary>
        /// 吐司
        /// </summary>
        /// <param name="message"></param>
        /// <param name="type"></param>
        /// <param name="dismissTimer">关闭时间</param>
        /// <returns></returns>
        IDisposable Toast(string message, ToastType type = ToastType.Default, TimeSpan? dismissTimer = null);
        /// <summary>
        /// 显示加载
        /// </summary>
        /// <param name="title"></param>
        void ShowLoading(string title = null);
        /// <summary>
        /// 隐藏加载
        /// </summary>
        void HideLoading();
        /// <summary>
        /// 动作面板
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="options"></param>
        /// <param name="cancelAction"></param>
        void ActionSheet(string title, string message, IDictionary<string, Action> options, Action cancelAction = null);
    }
    /// <summary>
    /// 吐司类型
    /// </summary>
    public enum ToastType
    {
        /// <summary>
        /// 默认样式
        /// </summary>
        Default,
        /// <summary>
        /// 提示
        /// </summary>
        Info,
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 警告
        /// </summary>
        Warning,
        /// <summary>
        /// 错误
        /// </summary>
        Danger
    }
}
