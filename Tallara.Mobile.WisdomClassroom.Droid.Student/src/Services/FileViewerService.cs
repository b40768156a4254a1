/*
 * Opens a local file in one of the app's own viewer activities when one accepts it. Otherwise it
 * shows a long toast and passes the path to LocalFileOpener. The web viewer is asked first, with
 * the full path. If it declines, the lowercased extension is offered to the PDF, image, GIF, text,
 * video and audio viewers. A separate token list lets callers count how many previews are open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
	public class FileViewerService : ILocalFileOpener, IFileViewerService
	{
		public void Open(string filePath)
		{
			Intent intent = null;
			var currentActivity = Tallara.AndroidCurrentTopActivity.Current;
			// A web-viewer match skips every extension check below.
			if (FileWebViewerActivity.IsSupport(filePath))
			{
				intent = new Intent();
				intent.SetClass(currentActivity, typeof(FileWebViewerActivity));
            }
            else
			{
				var extension = Path.GetExtension(filePath).ToLower();
				// These checks do not stop at the first match: each match replaces the intent, so
				// an extension accepted by two viewers opens in the one checked last.
				if (FilePdfViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FilePdfViewerActivity));
				}

				if (FileImageViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FileImageViewerActivity));
				}

				if (FileImageGifViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FileImageGifViewerActivity));
				}

				if (FileTextViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FileTextViewerActivity));
				}

				if (FileVideoViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FileVideoViewerActivity));
				}

				if (FileAudioViewerActivity.CanOpen(extension))
				{
					intent = new Intent();
					intent.SetClass(currentActivity, typeof(FileAudioViewerActivity));
				}
			}
				

			if (intent != null)
			{
				// The path travels to the chosen activity under the "filename" extra.
				intent.PutExtra("filename", filePath);
                currentActivity.StartActivity(intent);
			}
			else
			{
				Android.Widget.Toast.MakeText(currentActivity, "正在启动第三方应用进行打开", Android.Widget.ToastLength.Long).Show();
				OpenOther(filePath);
            }
		}

		LocalFileOpener LocalFileOpener = new LocalFileOpener();

		void OpenOther(string filePath)
		{
			LocalFileOpener.Open(filePath);
		}

		List<Guid> RunningPreviewList = new List<Guid>();

		/// <summary>
		/// Each preview registers here and later passes the returned token to OnDestroy, which
		/// ignores unknown or repeated tokens. RunningCount is therefore the number of tokens still
		/// registered.
		/// </summary>
		public Guid OnCreate()
		{
			var token = Guid.NewGuid();
			RunningPreviewList.Add(token);
			return token;
		}

		public void OnDestroy(Guid token)
		{
			if (RunningPreviewList.Contains(token))
				RunningPreviewList.Remove(token);
		}

		public int RunningCount()
		{
			return RunningPreviewList.Count;
		}
	}
}
