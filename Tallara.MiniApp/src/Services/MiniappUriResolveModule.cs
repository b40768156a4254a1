using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Newtonsoft.Json;

namespace Tallara.MiniApp.Services
{
    public class MiniappUriResolveModule : IUriResolveModule
    {

        private readonly IMiniappPackageManager PackageManager;
        private readonly IMiniappManager MiniappManager;

        public void SetMapToUrl(string miniappName, string url)
        {
            // Keys are lowercased here and at lookup, so the mapping ignores the case of the app
            // name.
            DebugMiniappMapper[miniappName.ToLower()] = url;
        }
        Dictionary<string, string> DebugMiniappMapper = new Dictionary<string, string>();

        public MiniappUriResolveModule(IMiniappPackageManager packageManager, IMiniappManager miniappManager)
        {
            PackageManager = packageManager;
            MiniappManager = miniappManager;
        }

        public string Scheme => "miniapp";

        public bool CanResolve(Uri uri)
        {
            var appName = uri.Host;
            var version = GetVersion(uri);
            // Only an installed package counts here; the debug mapping is not consulted.
            return PackageManager.Get(appName, version) != null;
        }

        public void Resolve(Uri uri)
        {
            var appName = uri.Host;
            var version = GetVersion(uri);
            var launchPath = GetLaunchPath(uri);
            var paramString = GetParamString(uri);

            if (DebugMiniappMapper.ContainsKey(appName.ToLower()))
            {
                var debugUrl = DebugMiniappMapper[appName.ToLower()];
                if (!string.IsNullOrEmpty(paramString))
                {
                    var jobj = JsonConvert.DeserializeObject<Dictionary<string, string>>(paramString);
                    foreach (var item in jobj)
                    {
                        // Each {key} placeholder is replaced with its query value, so with ?id=7 a
                        // template ending in /item/{id} becomes /item/7. Placeholders with no
                        // matching parameter stay as written.
                        debugUrl = debugUrl.Replace("{" + item.Key + "}", item.Value);
                    }
                }
                DependencyResolver.Resolve<IUriResolveService>().Resolve(debugUrl);
            }
            else
            {
                MiniappManager.Open(new MiniappLaunchOptions()
                {
                    Name = appName,
                    Version = version,
                    LaunchPath = launchPath,
                    ParamString = paramString
                });
            }
        }

        /// <summary>
        /// Unanchored, so it matches a "v" followed by a digit anywhere in a segment: "v1.2/" gives
        /// 1.2, and "nav3" also gives 3.
        /// </summary>
        private static Regex VersionRegex = new Regex("v(\\d+[\\.\\d+]*)");

        private string GetVersion(Uri uri)
        {
            foreach (var seg in uri.Segments)
            {
                var matches = VersionRegex.Match(seg);
                if (matches.Success && matches.Groups.Count == 2)
                {
                    return matches.Groups[1].Value;
                }
            }
            return null;
        }

        private string GetLaunchPath(Uri uri)
        {
            // When the last segment is a version the result is null. For a URI with no path, the
            // single segment "/" trims to an empty string, which is returned rather than null.
            var result = uri.Segments.LastOrDefault().Trim('/');
            if (VersionRegex.IsMatch(result))
            {
                result = null;
            }
            return result;
        }

        private string GetParamString(Uri uri)
        {
            if (string.IsNullOrEmpty(uri.Query))
            {
                return null;
            }

            var strParams = uri.Query.Split(new char[] { '?', '&' }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (var p in strParams)
            {
                // Pairs without "=" are skipped, and a repeated key keeps its first value.
                var index = p.IndexOf('=');
                if (index < 0)
                {
                    continue;
                }

                var key = Uri.UnescapeDataString(p.Substring(0, index));
                if (!dict.ContainsKey(key))
                {
                    dict.Add(key, Uri.UnescapeDataString(p.Substring(index + 1)));
                }
            }

            if (!dict.Any())
            {
                return null;
            }

            // For ?x=1&y=a%20b this gives {"x":"1","y":"a b"}. Null is returned when no pair was
            // kept.
            return JsonConvert.SerializeObject(dict);
        }
    }
}
