/*
 * Loads the shared viewer layout with a toolbar and a container, and lets the subclass fill the
 * container. It then opens the path or URL passed in the filename extra, and closes itself when
 * that extra is missing or empty. Errors from the subclass hooks are written to the console
 * instead of ending the activity. Each time the activity resumes it gets a token from the file
 * viewer service, and it hands that token back when it pauses.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Android.Media;
using Android.Hardware;
using AndroidX.AppCompat.Widget;
using Android.Widget;
using Tallara.Mobile.Services;
using Tallara.Mobile.Core.Dependency;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 文件浏览器窗口基类
    /// </summary>
    public abstract class FileViewerActivityBase : AppCompatActivity
    {
        /// <summary>
        /// 获取 文件浏览器服务
        /// </summary>
        private IFileViewerService FileViewerManager;

        /// <summary>
        /// 获取 窗口容器
        /// </summary>
        protected LinearLayout Container { get; private set; }

        /// <summary>
        /// OnCreate事件
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The service is resolved before any hook runs, because OnResume and OnPause rely on
            // it.
            FileViewerManager = DependencyResolver.Resolve<IFileViewerService>();
            try
            {
                SetContentView(Resource.Layout.file_viewer_layout);
                Container = FindViewById<LinearLayout>(Resource.Id.viewContainer);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            try
            {
                // Runs before OnOpenFile, so the subclass's views exist when the file is opened. A
                // failure is only logged, and creation carries on.
                OnContainerCreated(Container);
            }
            catch (Exception exp)
            {
                TallaraConsole.WriteLine("OnContainerCreated Error:{0}", exp.Message);
            }

            //初始化ToolBar
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            var fileName = this.Intent.GetStringExtra("filename");
            // An empty or missing filename finishes the activity without opening anything.
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    OnOpenFile(fileName);
                }
                catch (Exception exp)
                {
                    TallaraConsole.WriteLine("OnOpenFile Error:{0}", exp.Message);
                }
            }
            else
            {
                Finish();
            }
        }

        /// <summary>
        /// 容器创建完毕后事件
        /// </summary>
        /// <param name="container"></param>
        protected abstract void OnContainerCreated(LinearLayout container);

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        protected abstract void OnOpenFile(string filePath);

        /// <summary>
        /// 获取 跟踪浏览器的标识
        /// </summary>
        private Guid? CurrentToken = null;

        /// <summary>
        /// OnPause事件
        /// </summary>
        protected override void OnPause()
        {
            // The token is handed back only if OnResume obtained one. It is not cleared here; the
            // next OnResume replaces it.
            if (CurrentToken.HasValue)
            {
                FileViewerManager.OnDestroy(CurrentToken.Value);
            }

            base.OnPause();
        }

        /// <summary>
        /// OnResume事件
        /// </summary>
        protected override void OnResume()
        {
            CurrentToken = FileViewerManager.OnCreate();

            base.OnResume();
        }

        /// <summary>
        /// 选项数的点击事件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any item whose id differs from Resource.Id.home finishes the activity, and every
            // item is reported as handled.
            if (item.ItemId != Resource.Id.home)
            {
                Finish();
            }

            return true;
        }
    }
}
