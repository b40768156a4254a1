/*
 * Shows link progress as a modal dialog with six rows. Each row has a check box title, a spinner
 * and message text, and is tied to the one or two step values that mean its stage is under way.
 * UpdateStep finds the row holding the given step, marks the rows above it done, puts that row in
 * progress or done, and resets the rows below it. Show rebuilds the rows every time it opens the
 * dialog. All view work is posted to the current top activity's UI thread, so changes apply after
 * the calls return.
 */
using Android.Content;
using AndroidX.AppCompat.App;
using System;
using System.Collections.Generic;
using Tallara.Mobile.Services;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System.Linq;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassroomLinkStatusView : IDisposable
    {
        /// <summary>
        /// One row: a disabled check box shows the stage title and whether the stage finished, an
        /// indeterminate spinner shows work under way, and a text view holds the latest message.
        /// </summary>
        private class StatusItemWrapper
        {
            private CheckBox ItemCheckBox;

            private ProgressBar ItemProgressBar;

            private TextView ItemTextView;

            public int[] StepIndexs { get; set; }

            public LinearLayout Container { get; private set; }

            public StatusItemWrapper(Android.App.Activity activity)
            {
                Container = new LinearLayout(activity)
                {
                    Orientation = Orientation.Horizontal
                };
                ItemCheckBox = new CheckBox(activity)
                {
                    Enabled = false,
                    TextSize = 18
                };
                // -2 is WRAP_CONTENT and -1 is MATCH_PARENT, so the spinner takes the row's full
                // height while the check box and text keep their natural size.
                Container.AddView(ItemCheckBox, new ViewGroup.LayoutParams(-2, -2));
                ItemProgressBar = new ProgressBar(activity)
                {
                    Indeterminate = true
                };
                ItemProgressBar.SetPadding(0, 5, 0, 5);
                Container.AddView(ItemProgressBar, new ViewGroup.LayoutParams(-2, -1));
                ItemTextView = new TextView(activity)
                {
                    TextSize = 18
                };
                Container.AddView(ItemTextView, new ViewGroup.LayoutParams(-2, -2));
                Reset();
            }

            public void Reset()
            {
                ItemCheckBox.Checked = false;
                // Invisible, unlike Gone, keeps the spinner's space, so the row does not shift
                // when the spinner toggles.
                ItemProgressBar.Visibility = ViewStates.Invisible;
                ItemTextView.Text = "";
            }

            public string Title
            {
                get
                {
                    return ItemCheckBox.Text;
                }
                set
                {
                    ItemCheckBox.Text = value;
                }
            }

            public void InProgress(string message)
            {
                if (ItemCheckBox.Checked)
                {
                    ItemCheckBox.Checked = false;
                }
                if (ItemProgressBar.Visibility != ViewStates.Visible)
                {
                    ItemProgressBar.Visibility = ViewStates.Visible;
                }
                ItemTextView.Text = message;
            }

            /// <summary>
            /// Acts only on an unchecked row, so calling it on a finished row changes nothing.
            /// </summary>
            public void Done()
            {
                if (!ItemCheckBox.Checked)
                {
                    ItemCheckBox.Checked = true;
                    ItemProgressBar.Visibility = ViewStates.Invisible;
                    ItemTextView.Text = "";
                }
            }
        }

        private AlertDialog CurrentDialog;

        private List<StatusItemWrapper> StatusList = new List<StatusItemWrapper>();

        private Android.App.Activity CurrentActivity;

        private Action OnAbort;

        /// <summary>
        /// Set as soon as Show is called, before the dialog exists on the UI thread, and cleared by
        /// Hide; it keeps repeated Show calls from building several dialogs.
        /// </summary>
        private bool IsShowing = false;

        private Android.Views.View CreateView(Android.App.Activity activity)
        {
            // Old rows are dropped, so StatusList holds only the rows of the dialog being built.
            StatusList.Clear();
            LinearLayout linearLayout = new LinearLayout(activity)
            {
                Orientation = Orientation.Vertical
            };
            linearLayout.SetPadding(40, 20, 40, 50);
            // There are exactly six rows; the titles and step lists below use indexes 0 to 5 and
            // must match this count.
            for (int i = 0; i < 6; i++)
            {
                ViewGroup.MarginLayoutParams layoutParams = new LinearLayout.LayoutParams(-1, -1);
                layoutParams.SetMargins(0, 15, 0, 15);
                StatusItemWrapper itemWrapper = new StatusItemWrapper(activity);
                StatusList.Add(itemWrapper);
                linearLayout.AddView(itemWrapper.Container, layoutParams);
            }
            StatusList[0].Title = "启动服务";
            StatusList[0].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartService
            };
            // Each row also claims the finish step of the stage before it, so the row becomes
            // active as soon as the previous stage completes.
            StatusList[1].Title = "开始连接";
            StatusList[1].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartServiceFinish,
                ClassroomLinkStep.StartServiceConnect
            };
            StatusList[2].Title = "连接网络";
            StatusList[2].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartServiceConnectFinish,
                ClassroomLinkStep.StartWifiConnect
            };
            StatusList[3].Title = "验证网络";
            StatusList[3].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartWifiConnectFinish,
                ClassroomLinkStep.StartWifiCheck
            };
            StatusList[4].Title = "建立消息通道";
            StatusList[4].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartWifiCheckFinish,
                ClassroomLinkStep.StartMessageConnect
            };
            // The last row covers both StartMessageConnectFinish and
            // StartMessageConnectCheckFinish; UpdateStep shows it as done only for the second.
            StatusList[5].Title = "验证消息通道";
            StatusList[5].StepIndexs = new int[]
            {
                ClassroomLinkStep.StartMessageConnectFinish,
                ClassroomLinkStep.StartMessageConnectCheckFinish
            };
            return linearLayout;
        }

        public ClassroomLinkStatusView(Android.App.Activity activity, Action onAbort)
        {
            CurrentActivity = activity;
            OnAbort = onAbort;
        }

        /// <summary>
        /// Returns the title of the row for the step. It returns the default label when no row
        /// matches or the step is StartMessageConnectCheckFinish or later. For step 7
        /// (StartWifiCheck), rows 0 to 2 become done, row 3 shows progress with the error text, and
        /// rows 4 and 5 are reset. A step that no row holds, such as None, marks every row done.
        /// </summary>
        public string UpdateStep(int currentStepIndex, string errorMessage = null)
        {
            string currentStepName = "就绪";
            // Without an activity nothing is updated and the default label is returned. Before the
            // first Show the list is empty, so the loop changes nothing.
            if (CurrentActivity != null)
            {
                StatusItemWrapper currentItem = StatusList.FirstOrDefault(w => w.StepIndexs != null && w.StepIndexs.Contains(currentStepIndex));
                if (currentItem != null && currentStepIndex < ClassroomLinkStep.StartMessageConnectCheckFinish)
                {
                    currentStepName = currentItem.Title;
                }
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    bool IsReset = false;
                    foreach (StatusItemWrapper itemWrapper in StatusList)
                    {
                        if (IsReset)
                        {
                            itemWrapper.Reset();
                        }
                        else if (itemWrapper.StepIndexs.Contains(currentStepIndex))
                        {
                            IsReset = true;
                            if (currentStepIndex >= ClassroomLinkStep.StartMessageConnectCheckFinish)
                            {
                                itemWrapper.Done();
                            }
                            else
                            {
                                itemWrapper.InProgress(errorMessage ?? string.Empty);
                            }
                        }
                        else
                        {
                            itemWrapper.Done();
                        }
                    }
                });
            }
            return currentStepName;
        }

        public void Reset()
        {
            if (CurrentActivity != null)
            {
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    foreach (StatusItemWrapper itemWrapper in StatusList)
                    {
                        itemWrapper.Reset();
                    }
                });
            }
        }

        /// <summary>
        /// Back presses and outside taps cannot dismiss the dialog. Only when canCancel is true
        /// does it get a button that runs OnAbort, and exceptions from OnAbort are swallowed.
        /// </summary>
        public void Show(bool canCancel = false)
        {
            if (!IsShowing)
            {
                IsShowing = true;
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    // A dialog left over from an earlier Show is dismissed and disposed before a
                    // new one replaces it.
                    if (CurrentDialog != null)
                    {
                        CurrentDialog.Dismiss();
                        CurrentDialog.Dispose();
                        CurrentDialog = null;
                    }
                    View linkView = CreateView(Tallara.AndroidCurrentTopActivity.Current);
                    AlertDialog.Builder builder = new AlertDialog.Builder(Tallara.AndroidCurrentTopActivity.Current)
                        .SetTitle("连接教室服务")
                        .SetMessage("正在建立与教室服务的数据连接...")
                        .SetView(linkView)
                        .SetCancelable(false);
                    if (canCancel)
                    {
                        builder.SetPositiveButton("取消连接", (object s, DialogClickEventArgs a) =>
                        {
                            Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                            {
                                try
                                {
                                    OnAbort?.Invoke();
                                }
                                catch (Exception e)
                                {
                                }
                            });
                        });
                    }
                    CurrentDialog = builder.Create();
                    CurrentDialog.Show();
                });
            }
        }

        /// <summary>
        /// Needs both the flag and a created dialog. A Hide that runs before the posted Show action
        /// has created the dialog does nothing and leaves IsShowing true.
        /// </summary>
        public void Hide()
        {
            if (IsShowing && CurrentDialog != null)
            {
                IsShowing = false;
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    CurrentDialog.Dismiss();
                    CurrentDialog.Dispose();
                    CurrentDialog = null;
                });
            }
        }

        public void Dispose()
        {
            Hide();
        }
    }
}
