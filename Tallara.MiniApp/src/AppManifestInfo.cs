/*
 * Holds a mini-app's manifest fields, filled from JSON text by Read, plus a fixed descriptor for
 * plain web pages. Read uses Newtonsoft's default settings, so JSON names match these properties
 * without regard to case, and absent fields keep their defaults, such as null lists and a false
 * HasNavigationBar.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Tallara.MiniApp
{
    public class AppManifestInfo
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Version { get; set; }
        public string Icon { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public DateTime CreateTime { get; set; }

        public Boolean HasNavigationBar { get; set; }

        public int RuntimeVersionCode { get; set; }

        public Dictionary<string, string> LaunchPaths { get; set; }
        public string Main { get; set; }

        public List<string> Permissions { get; set; }

        public List<string> Dependencies { get; set; }

        public static AppManifestInfo Read(string jsonText)
        {
            return JsonConvert.DeserializeObject<AppManifestInfo>(jsonText);
        }

        /// <summary>
        /// Builds a new instance on every read with only Name, Category and DisplayName set, so a
        /// caller that changes one does not affect later reads.
        /// </summary>
        public static AppManifestInfo WebAppInfo
        {
            get 
            {
                return new AppManifestInfo()
                {
                    Name = "WebPage",
                    Category = "WebPage",
                    DisplayName = "网页"
                };
            }
        }
    }
}
