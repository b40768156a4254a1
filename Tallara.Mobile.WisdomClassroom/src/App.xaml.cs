/*
 * Xamarin.Forms application object; its constructor only loads the class's XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }
    }
}
