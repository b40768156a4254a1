/*
 * Bindable user display data. DisplayName and Portrait raise change notifications when set, while
 * PortraitStream is a plain auto-property with no notification.
 */
namespace Tallara.Mobile.WisdomClassroom.Pages.Account.Models
{
    public class LocalLoginUserInfoModel : Tallara.Mobile.ViewModels.BaseModel
    {
        string _DisplayName;
        public string DisplayName
        {
            set
            {
                _DisplayName = value;
                RaisePropertyChanged(() => DisplayName);
            }
            get
            {
                return _DisplayName;
            }
        }

        Xamarin.Forms.ImageSource _Portrait;
        public Xamarin.Forms.ImageSource Portrait
        {
            set
            {
                _Portrait = value;
                RaisePropertyChanged(() => Portrait);
            }
            get
            {
                return _Portrait;
            }
        }
        /// <summary>
        /// Raw bytes kept beside Portrait. Nothing here links the two, so setting one does not
        /// update the other.
        /// </summary>
        public byte[] PortraitStream { get; set; }
    }
}
