/*
 * Builds the message list shown on the user's app portal. It first loads the "AppEntrance" table
 * into RouteTableService's MiniappMapping block. It then fetches the student or teacher command
 * list based on the role from IUserRoleGetter. For each item with an icon, it builds an icon URL
 * and turns the item's Entrance key into a concrete entrance by formatting the mapped template
 * with Id and Name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.ClientApi.User
{
    public class ProxyUserAppPortalAppService : ProxyAppServiceBase
    {
        public async Task<IEnumerable<UserMessageOutput>> GetMessageListAsync()
        {
            // Must run before the loop, because the entrance templates are looked up in the block
            // this refresh fills.
            await this.RefreshAppEntranceAsync();

            IEnumerable<UserMessageOutput> outputs = null;
            // Any role other than "STUDENT" or "TEACHER" sends no request and returns null.
            switch (DependencyResolver.Resolve<IUserRoleGetter>().GetRoleName())
            {
                case "STUDENT":
                    outputs = await this.ApiClient.GetAsync<List<UserMessageOutput>>(
                                                    this.GetRouteTableEndpoint("user_appportal", "MyCommand"));
                    break;
                case "TEACHER":
                    outputs = await this.ApiClient.GetAsync<List<UserMessageOutput>>(
                                                    this.GetRouteTableEndpoint("user_appportal", "TeacherCommand"));
                    break;
            }

            if(outputs != null)
            {
                foreach (var output in outputs)
                {
                    if (!string.IsNullOrEmpty(output.Icon))
                    {
                        output.Icon = $"{Consts.RemoteUrlHost}/Static/{output.Icon.Replace("\\", "/")}_AVATAR_SMALL.png";

                        try
                        {
                            output.Entrance = string.Format(
                                                            RouteTableService.Get(output.Entrance, Consts.MiniappMapping),
                                                            output.Id, output.Name);
                        }
                        catch (Exception)
                        {
                            //忽略失败
                        }
                    }    
                }
            }

            return outputs;
        }

        private async Task RefreshAppEntranceAsync()
        {
            var table = await this.ApiClient.GetAsync<Dictionary<string, string>>(
                                 this.GetRouteTableEndpoint("user_appportal", "AppEntrance")
                                 );

            RouteTableService.Update(table, Consts.MiniappMapping);
        }

        public class UserMessageOutput
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public string Summary { get; set; }

            public DateTime? UpdateTime { get; set; }

            public string Icon { get; set; }

            public int OrderCount { get; set; }

            public bool IsShowRemind { get; set; }

            public bool IsTop { get; set; }

            public string Entrance { get; set; }
        }
    }
}
