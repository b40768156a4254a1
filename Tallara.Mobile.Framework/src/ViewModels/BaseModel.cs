/*
 * Base class for bindable models that supplies MvvmCross property-change notification and nothing
 * else.
 */
using MvvmCross.ViewModels;

namespace Tallara.Mobile.ViewModels
{
    public abstract class BaseModel : MvxNotifyPropertyChanged
    {
        protected BaseModel()
        {
        }
    }
}
