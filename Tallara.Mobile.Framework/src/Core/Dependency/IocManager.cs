using MvvmCross;
using MvvmCross.IoC;

namespace Tallara.Mobile.Core.Dependency
{
    /// <summary>
    /// The app's one container is MvvmCross's, so services registered through Mvx.IoCProvider and
    /// through IocContainer resolve from the same place.
    /// </summary>
    public class IocManager
    {
        public static IocManager Instance { get; } = new IocManager();

        public IMvxIoCProvider IocContainer => Mvx.IoCProvider;
    }
}
