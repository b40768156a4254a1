using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using Flurl.Http;
using System.Net.Http;

namespace Tallara.Mobile.WisdomClassroom.ClientApi.TeachingClass
{
    public class ProxyTeachingClassAppService : ProxyAppServiceBase
    {
        const string ActionName = "MyTeachingClasses";

        public async Task<IEnumerable<TeachingClassOutput>> QueryMyTeachingClassesAsync()
        {
            var result = await this.ApiClient.PostAsync(
                                       this.GetRouteTableEndpoint("teachingclass_student", ActionName),
                                       new TeachingClassInput
                                       {
                                           IncludeActiveClass = true,
                                           IncludeArchivedClass = true
                                       })
                                      .ReceiveJson<List<TeachingClassOutput>>();

            // A null body is returned as null. Classes with an empty or null Cover keep that
            // value, so callers must handle a missing image.
            if (result != null)
            {
                foreach (var item in result)
                {
                    if (!string.IsNullOrEmpty(item.Cover))
                    {
                        // Backslashes become forward slashes so Windows-style storage keys form a
                        // valid URL path.
                        item.Cover = $"{Consts.RemoteUrlHost}/Static/{item.Cover.Replace("\\", "/")}_CARD_COVER.png";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Request body. Setting both flags asks for active and archived classes in one call.
        /// </summary>
        public class TeachingClassInput
        {
            public bool IncludeActiveClass { get; set; }

            public bool IncludeArchivedClass { get; set; }
        }

        public class TeachingClassOutput
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public string Cover { get; set; }

            public DateTime CreateTime { get; set; }

            public string SubjectName { get; set; }

            public string SubjectCode { get; set; }

            public bool IsCollected { get; set; }
        }
    }
}
