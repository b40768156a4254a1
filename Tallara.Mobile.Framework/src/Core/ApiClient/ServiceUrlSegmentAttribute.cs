using System;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// The path of a proxy's service on the server.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceUrlSegmentAttribute : Attribute
    {
        public string Path { get; set; }
    }
}
