/*
 * Dispatches URIs to handler modules grouped by lower-cased scheme. Modules are registered and
 * unregistered against their Scheme. Resolve hands a URI to the first module of that scheme, in
 * registration order, whose CanResolve accepts it, and returns true only when such a module was
 * found. The string overload first parses an absolute URI and returns false for empty or
 * unparsable text.
 */
using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 统一资源定位解析服务
    /// </summary>
    public class UriResolveService : IUriResolveService, ISingletonDependency
    {
        /// <summary>
        /// 统一资源定位解析模块集合
        /// </summary>
        private readonly Dictionary<string, List<IUriResolveModule>> UriResolveModules = new Dictionary<string, List<IUriResolveModule>>();

        public IEnumerable<IUriResolveModule> GetModules(string scheme)
        {
            scheme = scheme.ToLower();
            if (UriResolveModules.ContainsKey(scheme))
            {
                // Returns a copy, so callers cannot change the registry through the result, and
                // later registrations do not alter an array already returned.
                return UriResolveModules[scheme].ToArray();
            }
            return new IUriResolveModule[0];
        }

        /// <summary>
        /// 注册统一资源定位解析模块
        /// </summary>
        /// <param name="module"></param>
        public void RegisterModule(IUriResolveModule module)
        {
            if (module == null)
            {
                return;
            }
            var scheme = module.Scheme.ToLower();
            if (!UriResolveModules.ContainsKey(scheme))
            {
                UriResolveModules[scheme] = new List<IUriResolveModule>();
            }
            // Duplicates are not checked, so a module registered twice appears twice and needs two
            // unregister calls.
            UriResolveModules[scheme].Add(module);
        }

        /// <summary>
        /// 注销统一资源定位解析模块
        /// </summary>
        /// <param name="module"></param>
        public void UnregisterModule(IUriResolveModule module)
        {
            if (module == null)
            {
                return;
            }
            var scheme = module.Scheme.ToLower();
            if (UriResolveModules.ContainsKey(scheme) && UriResolveModules[scheme].Contains(module))
            {
                // Removes only the first occurrence; a list emptied this way stays in the
                // dictionary and simply matches nothing.
                UriResolveModules[scheme].Remove(module);
            }
        }

        /// <summary>
        /// 解析统一资源定位地址
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public bool Resolve(Uri uri)
        {
            if (uri == null)
            {
                return false;
            }
            var result = false;
            var scheme = uri.Scheme.ToLower();
            if (UriResolveModules.ContainsKey(scheme))
            {
                foreach (var module in UriResolveModules[scheme])
                {
                    // Only the first accepting module runs; if two http modules both accept a URI,
                    // the one registered earlier wins.
                    if (module.CanResolve(uri))
                    {
                        module.Resolve(uri);
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 解析统一资源定位地址
        /// </summary>
        /// <param name="uriStr"></param>
        /// <returns></returns>
        public bool Resolve(string uriStr)
        {
            if (string.IsNullOrEmpty(uriStr))
            {
                return false;
            }
            // Relative text such as "page/1" fails TryCreate, so it gives false without reaching
            // any module.
            if (Uri.TryCreate(uriStr, UriKind.Absolute, out var uri))
            {
                return Resolve(uri);
            }
            return false;
        }
    }
}
