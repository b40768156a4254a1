/*
 * Shows a text file's whole contents in a scrolling TextView. OnOpenFile fills the text view made
 * in OnContainerCreated, so the container must be built first.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 文本浏览窗口
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FileTextViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { ".txt", ".log", ".json", ".xml", ".csv" };

        public static bool CanOpen(string fileExt)
        {
            // The match is exact and case-sensitive; ".TXT" does not match.
            return SupportExts.Contains(fileExt);
        }

        private TextView mTextView;

        protected override void OnContainerCreated(LinearLayout container)
        {
            var scrollView = new ScrollView(this);
            mTextView = new TextView(this);
            scrollView.AddView(mTextView);
            container.AddView(scrollView, new ViewGroup.LayoutParams(-1, -1));
        }

        protected override void OnOpenFile(string filePath)
        {
            // The whole file is read at once; ReadAllText picks the encoding from a byte order
            // mark and uses UTF-8 when there is none.
            mTextView.Text = System.IO.File.ReadAllText(filePath);
        }
    }
}
