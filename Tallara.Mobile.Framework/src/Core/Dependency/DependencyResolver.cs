namespace Tallara.Mobile.Core.Dependency
{
    public static class DependencyResolver
    {
        /// <summary>
        /// Returns null when nothing is registered for T; callers check for it.
        /// </summary>
        public static T Resolve<T>() where T : class
        {
            var container = IocManager.Instance.IocContainer;
            return container.CanResolve<T>() ? container.Resolve<T>() : null;
        }
    }
}
