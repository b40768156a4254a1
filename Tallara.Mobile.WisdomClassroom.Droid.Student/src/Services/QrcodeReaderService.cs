/*
 * Once camera permission is granted, starts a camera scan for QR and Data Matrix codes. When
 * SetScanResult is called, it plays a beep and hands the decoded text to the callback saved by the
 * latest Scan call.
 */
using System;
using System.Threading.Tasks;
using Huawei.Hms.Ml.Scan;
using Huawei.Hms.HmsScanKit;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using MvvmCross;
using Plugin.SimpleAudioPlayer;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
	public class QrcodeReaderService : IQrcodeReaderService, ISingletonDependency
	{
		/// <summary>
		/// Created on the first beep, loading scan-beep.mp3 from the current top activity's assets.
		/// </summary>
		Lazy<ISimpleAudioPlayer> BeepAudioPlayerLazy = new Lazy<ISimpleAudioPlayer>(() =>
		{
			var player = CrossSimpleAudioPlayer.CreateSimpleAudioPlayer();
			player.Load(Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity.Assets.Open("scan-beep.mp3"));
			return player;
		});

		public void SetScanResult(HmsScan hmsScan)
		{
			PlayBeep();
			// A null scan still reaches the callback, with a null Result.
			ScanResultCallback?.Invoke(new ScanOutput() { Result = hmsScan?.OriginalValue });
		}

		void PlayBeep()
		{
			// Rewinding first lets a later scan replay the beep from the start.
			BeepAudioPlayerLazy.Value.Seek(0);
			BeepAudioPlayerLazy.Value.Play();
		}

		public void Scan(Action<ScanOutput> callback)
		{
			ScanResultCallback = callback;
			RequestPermissionServiceLazy.Value.RunAsync<Permissions.Camera>(() =>
			{
				var options = new HmsScanAnalyzerOptions.Creator().SetHmsScanTypes(HmsScan.QrcodeScanType, HmsScan.DatamatrixScanType).Create();
				ScanUtil.StartScan(AndroidCurrentTopActivity.Current, 102, options);
				return Task.CompletedTask;
			});

		}

		Action<ScanOutput> ScanResultCallback;

		Lazy<IRequestPermissionService> RequestPermissionServiceLazy = new Lazy<IRequestPermissionService>(() =>
		{
			return DependencyResolver.Resolve<IRequestPermissionService>();
		});
	}
}
