/*
 * Holds the id, visibility, display name and icon of one list row as plain properties. Unlike
 * BaseModel it raises no change notifications, so a bound view picks up a change only when the
 * item is bound again or replaced.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.ViewModels
{
    public class ListViewItemModel
    {
        private string _Id;
        /// <summary>
        /// Rows start visible unless a caller sets otherwise.
        /// </summary>
        private bool _IsVisible = true;
        private string _DisplayName;
        private ImageSource _Icon;

        public string Id
        {
            get => _Id;
            set => _Id = value;
        }

        public bool IsVisible
        {
            get => _IsVisible;
            set => _IsVisible = value;
        }

        public string DisplayName
        {
            get => _DisplayName;
            set => _DisplayName = value;
        }

        public ImageSource Icon
        {
            get => _Icon;
            set => _Icon = value;
        }
    }
}
