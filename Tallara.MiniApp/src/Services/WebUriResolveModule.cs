/*
 * Two URI modules hand http and https addresses to the mini-app manager as web pages. Both accept
 * every URI and open it with the full URI text as the name, the web flag set and a navigation bar
 * shown. They differ only in the scheme they declare.
 */
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Services;
using System;

namespace Tallara.MiniApp.Services
{
    // 用来打开http://url
    public class WebHttpUriResolveModule : IUriResolveModule
    {
        private readonly IMiniappPackageManager PackageManager;
        private readonly IMiniappManager MiniappManager;

        public WebHttpUriResolveModule(IMiniappPackageManager packageManager, IMiniappManager miniappManager)
        {
            PackageManager = packageManager;
            MiniappManager = miniappManager;
        }

        public string Scheme => "http";

        public bool CanResolve(Uri uri)
        {
            // Accepts every URI without looking at it.
            return true;
        }

        public void Resolve(Uri uri)
        {
            // Name carries the full address here rather than a package name.
            MiniappManager.Open(new MiniappLaunchOptions()
            {
                IsWebUrl = true,
                Name = uri.ToString(),
                HasNavigationBar = true,
            });
        }
    }

    // 用来打开https://url
    public class WebHttpsUriResolveModule : IUriResolveModule
    {
        private readonly IMiniappPackageManager PackageManager;
        private readonly IMiniappManager MiniappManager;

        public WebHttpsUriResolveModule(IMiniappPackageManager packageManager, IMiniappManager miniappManager)
        {
            PackageManager = packageManager;
            MiniappManager = miniappManager;
        }

        public string Scheme => "https";

        public bool CanResolve(Uri uri)
        {
            return true;
        }

        public void Resolve(Uri uri)
        {
            MiniappManager.Open(new MiniappLaunchOptions()
            {
                IsWebUrl = true,
                Name = uri.ToString(),
                HasNavigationBar = true,
            });
        }
    }
}
