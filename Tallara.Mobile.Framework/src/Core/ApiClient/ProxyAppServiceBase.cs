using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using System.Reflection;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// Base of the Proxy...AppService classes that call the platform API.
    /// </summary>
    public abstract class ProxyAppServiceBase
    {
        protected AppServiceApiClient ApiClient => DependencyResolver.Resolve<AppServiceApiClient>();

        protected IRouteTableService RouteTableService => DependencyResolver.Resolve<IRouteTableService>();

        /// <summary>
        /// The action under the class's ServiceUrlSegment path; relative, the caller puts the host
        /// in front.
        /// </summary>
        protected string GetEndpoint(string action)
        {
            return $"{GetType().GetCustomAttribute<ServiceUrlSegmentAttribute>()?.Path}/{action}";
        }

        /// <summary>
        /// The action under the address the route table names for routeKey.
        /// </summary>
        protected string GetRouteTableEndpoint(string routeKey, string action)
        {
            return $"{RouteTableService.Get(routeKey)?.TrimEnd('/')}/{action}";
        }
    }
}
