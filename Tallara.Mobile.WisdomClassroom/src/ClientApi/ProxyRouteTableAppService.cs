/*
 * Fetches the route table that maps service names to endpoints. RefreshRouteTableAsync loads it
 * from Consts.RemoteUrlHost and stores it in RouteTableService's default block.
 * CheckRouteTableAsync probes a candidate host with a short timeout and only returns the parsed
 * table without storing it, so a host can be tested before it is saved.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;

namespace Tallara.Mobile.WisdomClassroom.ClientApi
{
    [ServiceUrlSegment(Path = "Translayer/Figure.Config/json")]
    public class ProxyRouteTableAppService : ProxyAppServiceBase
    {
        const string ActionName = "routetable";
        public async Task RefreshRouteTableAsync()
        {
            try
            {
                // Relies on Consts.LoadRemoteUrl or SetRemoteUrl having set the host; if it is
                // null, Trim throws inside the try and the caller sees the network message.
                string url = Consts.RemoteUrlHost;

                url = url.Trim('/');

                var table = await this.ApiClient.GetAsync<Dictionary<string, string>>(
                                 url + "/" + this.GetEndpoint(ActionName)
                                 );

                RouteTableService.Update(table);
            }
            catch(System.Exception)
            {
                throw new System.Exception("无法连接到服务器，请检查网络");
            }
        }

        public async Task<IDictionary<string, string>> CheckRouteTableAsync(string host)
        {
            try
            {
                host = host.Trim('/');

                // Flurl's WithTimeout takes seconds, so a host that does not answer fails after
                // five seconds instead of the client default.
                var request = this.ApiClient.CreateRequest(host + "/" + this.GetEndpoint(ActionName))
                                            .WithTimeout(5);//5s

                var responContent = await request.GetStringAsync();

                return JsonConvert.DeserializeObject<Dictionary<string, string>>(responContent);
            }
            catch (System.Exception ex)
            {
                // Writes the real cause to the console before replacing it with the user-facing
                // message.
                System.Console.WriteLine(ex.Message);
                throw new System.Exception("无法连接到服务器，请检查网络和参数是否正确");
            }
        }
    }
}
