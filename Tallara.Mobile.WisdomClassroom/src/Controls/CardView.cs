/*
 * A Frame with zero padding that, on iOS only, drops its shadow and draws a thin border in a fixed
 * colour instead.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    /// <summary>
    /// iOS 卡片式视图
    /// </summary>
    public class CardView : Frame
    {
        public CardView()
        {
            Padding = 0;
            if (Device.RuntimePlatform == Device.iOS)
            {
                HasShadow = false;
                BorderColor = Color.FromRgb(234, 237, 241);
            }
        }
    }
}
