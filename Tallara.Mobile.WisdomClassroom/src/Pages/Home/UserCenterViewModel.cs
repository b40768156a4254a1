/*
 * Declares an empty user center view model with only a parameterless constructor.
 */
using Tallara.Mobile.WisdomClassroom.ClientApi;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home
{
    public class UserCenterViewModel : Tallara.Mobile.BaseViewModel
    {
        public UserCenterViewModel()
        {
        }
    }
}
