
/*
 * Declares a view model that derives from BaseViewModel and adds only an empty constructor.
 */
namespace Tallara.Mobile.WisdomClassroom.Pages.Home
{
    public class TeachingClassViewModel:BaseViewModel
    {
        public TeachingClassViewModel()
        {
        }


    }
}
