/*
 * Downloads a route table from a host the caller names and stores it in RouteTableService under
 * the "classroom" block, apart from the default block.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using Flurl;
using Newtonsoft.Json;

namespace Tallara.Mobile.WisdomClassroom.ClientApi
{
    [ServiceUrlSegment(Path = "Translayer/Figure.Config/json")]
    public class ProxyClassroomRouteTableAppService : ProxyAppServiceBase
    {
        const string ActionName = "routetable";
        public const string RouteTableBlockName = "classroom";
        public async Task RefreshRouteTableAsync(string host)
        {
            try
            {
                host = host.Trim('/');

                var table = await this.ApiClient.GetAsync<Dictionary<string, string>>(
                                 host + "/" + this.GetEndpoint(ActionName)
                                 );

                RouteTableService.Update(table, RouteTableBlockName);
            }
            catch(System.Exception)
            {
                throw new System.Exception("无法连接到服务器，请检查网络");
            }
        }
    }
}
