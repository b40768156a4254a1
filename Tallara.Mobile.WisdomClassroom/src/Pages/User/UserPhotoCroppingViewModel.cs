/*
 * Takes an image file path as its navigation parameter and decodes it into SourceBitmap in
 * Prepare. When the page calls CropDone, it writes the cropped bitmap as a PNG under a random file
 * name in the external cache directory. It then closes, returning that path as its result.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using SkiaSharp;
using System.IO;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    public class UserPhotoCroppingViewModel : MvxViewModel<string, string>
    {
        private IMvxNavigationService _navigationService;
        private IEnvironmentService EnvironmentService;

        public UserPhotoCroppingViewModel(IMvxNavigationService navigationService
            , IEnvironmentService environmentService)
        {
            _navigationService = navigationService;
            EnvironmentService = environmentService;
        }

        public override void Prepare(string parameter)
        {
            SourceBitmap = SKBitmap.Decode(parameter);
        }

        public void CropDone(SKBitmap croppedBitmap)
        {
            string filePath = System.IO.Path.Combine(EnvironmentService.ExternalCacheRootPath, $"{Path.GetRandomFileName()}.png");
            using (var fileStream = File.Create(filePath))
            {
                croppedBitmap.Encode(fileStream, SKEncodedImageFormat.Png, 80);
            }
            // The caller gets back the file path rather than the bitmap, so it must read the image
            // from that file.
            _navigationService.Close<string>(this, filePath);
        }

        public SKBitmap SourceBitmap { get; set; }
    }
}
