/*
 * Hosts a square photo cropper built from the view model's source bitmap. When Done is clicked,
 * the cropped region is scaled onto a 512 by 512 bitmap that the view model saves and returns. The
 * cropper is created in OnViewModelSet, because that is where SourceBitmap can be read from the
 * view model. OnDoneButtonClicked stores the crop in a field, which the paint handler draws
 * uniformly scaled and centred.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Tallara.Mobile.WisdomClassroom.Controls.PhotoCropper;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class UserPhotoCroppingPage : MvxContentPage<UserPhotoCroppingViewModel>
    {
        PhotoCropperCanvasView photoCropper;
        SKBitmap croppedBitmap;

        public UserPhotoCroppingPage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // The null check stops a repeated OnViewModelSet from adding a second cropper to
            // canvasViewHost.
            if (photoCropper == null)
            {
                var bitmap = this.ViewModel.SourceBitmap;
                photoCropper = new PhotoCropperCanvasView(bitmap, 1);
                // 裁剪图片区域正方形
                canvasViewHost.Children.Add(photoCropper);
            }
        }

        void OnDoneButtonClicked(object sender, System.EventArgs args)
        {
            // Get cropped bitmap
            croppedBitmap = photoCropper.CroppedBitmap;

            // Create final bitmap
            const int SIZE = 512;
            SKBitmap bitmap = new SKBitmap(SIZE, SIZE);
            SKRect dest = new SKRect(0, 0, bitmap.Width, bitmap.Height);

            using (SKCanvas cropCanvas = new SKCanvas(bitmap))
            {
                // Drawing into a destination rect stretches the crop to fill all 512 by 512
                // pixels, so a 300 by 300 crop is scaled up by about 1.7.
                cropCanvas.DrawBitmap(croppedBitmap, dest);
            }

            this.ViewModel.CropDone(bitmap);
        }

        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();
            // Display the cropped bitmap
            canvas.DrawBitmap(croppedBitmap,
                              info.Rect,
                              BitmapStretch.Uniform,
                              BitmapAlignment.Center,
                              BitmapAlignment.Center);
        }
    }
}
