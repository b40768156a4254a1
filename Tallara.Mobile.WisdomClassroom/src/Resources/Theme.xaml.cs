/*
 * Code-behind for a Xamarin.Forms resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Resources {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class Theme : ResourceDictionary {
        public Theme () {
            // Fills this dictionary with the resources declared in its XAML.
            InitializeComponent ();
        }
    }
}
