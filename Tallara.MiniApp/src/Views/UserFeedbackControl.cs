/*
 * Shows a hidden overlay that lets the user report, ignore or block an item, and passes the choice
 * back through the caller's callback. Show stores the option and starts a result that carries its
 * ids. The button handlers then fill in Type, plus Reason for a report, and call Close, which
 * gives the result to option.Response and clears the shared state. Cancelling, or showing an
 * option with no ids, ends with Response receiving null.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.MiniApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserFeedbackControl : AbsoluteLayout
    {
        private IUserDialogService UserDialog;
        /// <summary>
        /// CurrentOption and CurrentResult are set together in Show and cleared together in Close;
        /// outside that window both are null.
        /// </summary>
        private UserFeedbackOption CurrentOption;
        private UserFeedbackResult CurrentResult;
        public UserFeedbackControl() : base()
        {
            InitializeComponent();
            // The overlay stays hidden until Show makes it visible.
            this.IsVisible = false;
            UserDialog = DependencyResolver.Resolve<IUserDialogService>();
        }

        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            // Cancel delivers null to Response instead of the partly filled result, and no toast
            // is shown.
            this.Close(true);
        }

        public void Show(UserFeedbackOption option)
        {
            // A null option leaves the control's state and visibility untouched.
            if (option == null)
            {
                return;
            }
            this.CurrentOption = option;
            this.CurrentResult = new UserFeedbackResult()
            {
                Submitter = this.CurrentOption.Submitter,
                ReportDataId = this.CurrentOption.ReportDataId,
                IgnoreDataId = this.CurrentOption.IgnoreDataId,
                BlacklistDataId = this.CurrentOption.BlacklistDataId
            };

            // Any text the option leaves null falls back to a built-in label.
            Feedback_Title.Text = option.Title ?? "用户反馈";
            Feedback_Report.Text = option.ReportButtonText ?? "举报";
            Feedback_Ignore.Text = option.IgnoreButtonText ?? "屏蔽";
            Feedback_BlackList.Text = option.BlackListButtonText ?? "屏蔽ta";

            // A button is shown only when its data id is non-empty. For example, if only
            // IgnoreDataId is set, only the ignore button appears.
            Feedback_Report.IsVisible = !string.IsNullOrEmpty(CurrentOption.ReportDataId);
            Feedback_Ignore.IsVisible = !string.IsNullOrEmpty(CurrentOption.IgnoreDataId);
            Feedback_BlackList.IsVisible = !string.IsNullOrEmpty(CurrentOption.BlacklistDataId);

            // With no action available, the request ends at once as a cancel, so Response gets
            // null and the overlay never becomes visible.
            if (!Feedback_Report.IsVisible && !Feedback_Ignore.IsVisible && !Feedback_BlackList.IsVisible)
            {
                Close(true);
                return;
            }

            this.IsVisible = true;
        }
        /// <summary>
        /// Hands the result back exactly once per Show. CurrentOption is cleared before the callback
        /// runs, so a second Close is a no-op and fires no callback or toast.
        /// </summary>
        public void Close(bool isCancel = false)
        {
            // Hiding comes first, so the overlay is hidden even when no request is active.
            this.IsVisible = false;
            if (this.CurrentOption != null)
            {
                var option = this.CurrentOption;
                var result = this.CurrentResult;
                this.CurrentOption = null;
                this.CurrentResult = null;
                if (isCancel)
                {
                    option.Response?.Invoke(null);
                }
                else
                {
                    option.Response?.Invoke(result);
                    // The toast is shown even when the option has no Response callback.
                    UserDialog.Toast("反馈成功", ToastType.Success);
                }
            }
        }

        private void Feedback_Report_Clicked(object sender, EventArgs e)
        {
            // A null result means no request is active, so the click is ignored.
            if (this.CurrentResult == null)
            {
                return;
            }

            // Type is set before a reason is picked. If the user backs out and then chooses ignore
            // or block, that choice overwrites it.
            CurrentResult.Type = "Report";
            Dictionary<string, Action> dic = new Dictionary<string, Action>()
            {
                {"政治敏感", ()=>{
                    CurrentResult.Reason = "政治敏感";
                    Close();
                } },
                {"色情低俗", ()=>{
                    CurrentResult.Reason = "色情低俗";
                    Close();
                } },
                {"广告", ()=>{
                    CurrentResult.Reason = "广告";
                    Close();
                } },
                {"令人恶心", ()=>{
                    CurrentResult.Reason = "令人恶心";
                    Close();
                } },
                {"违纪违法", ()=>{
                    CurrentResult.Reason = "违纪违法";
                    Close();
                } },
                {"其它", ()=>{
                    // A free-text reason comes from a prompt rather than a fixed label.
                    UserDialogs.Instance.Prompt(new PromptConfig()
                    {
                        Message = "举报原因",
                        OkText = "举报",
                        CancelText = "取消",
                        InputType = InputType.Default,
                        Placeholder = "请输入举报原因",
                        OnAction = (res)=>{
                            // Cancelling the prompt leaves the overlay open, so the user can
                            // choose again.
                            if (res.Ok)
                            {
                                CurrentResult.Reason = res.Text;
                                Close();
                            }
                        }
                    });
                } }
            };
            // The cancel action is empty, so dismissing the sheet keeps the request open without a
            // result.
            UserDialog.ActionSheet("请选择举报原因", "", dic, () => { });
        }

        private void Feedback_Ignore_Clicked(object sender, EventArgs e)
        {
            if (this.CurrentResult == null)
            {
                return;
            }
            UserDialogs.Instance.Confirm(new ConfirmConfig()
            {
                Message = "您确认此操作码？",
                OkText = "确认",
                CancelText = "取消",
                OnAction = (res) =>
                {
                    if (res)
                    {
                        // The result is filled in only after the user confirms; declining leaves
                        // the request open.
                        this.CurrentResult.Type = "Ignore";
                        Close();
                    }
                }
            });
        }

        private void Feedback_BlackList_Clicked(object sender, EventArgs e)
        {
            if (this.CurrentResult == null)
            {
                return;
            }
            UserDialogs.Instance.Confirm(new ConfirmConfig()
            {
                Message = "您确认此操作码？",
                OkText = "确认",
                CancelText = "取消",
                OnAction = (res) =>
                {
                    if (res)
                    {
                        this.CurrentResult.Type = "BlackList";
                        Close();
                    }
                }
            });
        }
    }
}
