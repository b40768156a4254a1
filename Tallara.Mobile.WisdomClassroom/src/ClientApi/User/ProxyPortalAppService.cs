/*
 * Handles logon against the "user_portal" route-table endpoints. It does password logon, token
 * refresh by device code, and listing and choosing an institution unit. Both logon calls take the
 * access token from the response's Set-Cookie header with the pattern TOKEN=(\w+); for
 * "TOKEN=abc123; Path=/" the token is "abc123". If the status is a success but no token matches,
 * Success is set to false. The unit calls use the "LogonUnit" action. The GET lists institutions
 * with their units, and the PUT picks a unit and returns the unit the server stored.
 */
using System;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using System.Text.RegularExpressions;
using System.Linq;
using Flurl.Http;
using System.Net.Http;
using System.Collections.Generic;

namespace Tallara.Mobile.WisdomClassroom.ClientApi.User
{
    public class ProxyPortalAppService : ProxyAppServiceBase
    {
        const string ActionName = "DeviceLogon";

        /// <summary>
        /// Sends the credentials with a PUT. Failures inside the try come back as an output with
        /// Success false and the exception message in Code instead of being thrown.
        /// </summary>
        public async Task<UserLogonInfoOutput> PasswordLogon(PasswordLogonInfoInput input)
        {
            // Overwrites any caller value, so every password logon from this client is sent with
            // the same key.
            input.CorrelativeKey = "CLASSROOM";

            // The request task is started here, outside the try. Only awaiting it is covered by
            // the catch below.
            var resultTask = this.ApiClient.PutAsync(
                                    this.GetRouteTableEndpoint("user_portal", ActionName),
                                    input);

            try
            {
                // The same task is awaited twice, first for the response status and headers, then
                // through ReceiveJson for the body.
                var result = await resultTask;
                var output = await resultTask.ReceiveJson<UserLogonInfoOutput>();
                
                // The status code overrides any Success value in the body, so Success reflects the
                // HTTP result before the token check.
                output.Success = result.ResponseMessage.IsSuccessStatusCode;

                if (output.Success)
                {
                    var tokenHeaer = result.Headers.FirstOrDefault((m) => { return m.Item1 == "Set-Cookie"; });
                    var match = Regex.Match(tokenHeaer.Item2, "TOKEN=(\\w+)");

                    if (match.Success)
                    {
                        output.UserAccessToken = match.Groups[1].Value;
                    }
                    else
                    {
                        output.Success = false;
                    }
                }

                return output;
            }catch(Exception ex)
            {
                // Only Code is set, so Success stays false and UserAccessToken stays null.
                return new UserLogonInfoOutput { Code = ex.Message };
            }
        }

        /// <summary>
        /// Trades a device code and device id for a new token with a POST. The body is not read, so
        /// only Success and UserAccessToken are set, and exceptions reach the caller because there
        /// is no catch.
        /// </summary>
        public async Task<UserLogonInfoOutput> RefreshAccessToken(string userDeviceCode, string deviceId)
        {
            var result = await this.ApiClient.PostAsync(
                                       this.GetRouteTableEndpoint("user_portal", ActionName),
                                       new RefreshAccessTokenInput
                                       {
                                           UserDeviceCode = userDeviceCode,
                                           DeviceId = deviceId
                                       });

            var output = new UserLogonInfoOutput { Success = result.ResponseMessage.IsSuccessStatusCode };

            if (output.Success)
            {
                var tokenHeaer = result.Headers.FirstOrDefault((m) => { return m.Item1 == "Set-Cookie"; });
                var match = Regex.Match(tokenHeaer.Item2, "TOKEN=(\\w+)");

                if (match.Success)
                {
                    output.UserAccessToken = match.Groups[1].Value;
                }
                else
                {
                    output.Success = false;
                }
            }

            return output;
        }

        /// <summary>
        /// Returns the institutions, each with the units the user can log on to.
        /// </summary>
        public async Task<IEnumerable<UserInstitutionInfoOutput>> GetInstitutionUnitsAsync()
        {
            var output = await this.ApiClient.GetAsync<GetInstitutionUnitsAsyncOutput>(
                                           this.GetRouteTableEndpoint("user_portal", "LogonUnit"));

            return output.InstitutionUnits;
        }

        /// <summary>
        /// Sends only the unit id, with LocalStorage set to true. Returns null if the response,
        /// LocalStorageInfo or LocalUnit is missing.
        /// </summary>
        public async Task<UserInstitutionUnitSetResultInfoOutput> SetInstitutionUnitsAsync(UserInstitutionUnitInfoOutput unit)
        {
            var output = await this.ApiClient.PutAsync<SetInstitutionUnitsAsyncOutput>(
                                           this.GetRouteTableEndpoint("user_portal", "LogonUnit"),
                                           new { LocalStorage = true, UnitId = unit.UnitId });

            return output?.LocalStorageInfo?.LocalUnit;
        }

        public class GetInstitutionUnitsAsyncOutput
        {
            public List<UserInstitutionInfoOutput> InstitutionUnits { get; set; }
        }

        public class SetInstitutionUnitsAsyncOutput
        {
            public UserInstitutionUnitSetResultOutput LocalStorageInfo { get; set; }
        }
    }

    public class PasswordLogonInfoInput
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string DeviceId { get; set; }

        public string CorrelativeKey { get; set; }
    }

    public class RefreshAccessTokenInput
    {
        public string UserDeviceCode { get; set; }

        public string DeviceId { get; set; }
    }

    public class UserLogonInfoOutput
    {
        public bool Success { get; set; }

        public string Code { get; set; }

        public string UserDeviceCode { get; set; }

        public string CorrelativeCode { get; set; }

        public string UserAccessToken { get; set; }
    }

    public class UserInstitutionInfoOutput
    {
        public string InstitutionId { get; set; }

        public string InstitutionName { get; set; }

        public List<UserInstitutionUnitInfoOutput> Units { get; set; }
    }

    public class UserInstitutionUnitInfoOutput
    {
        public string UnitId { get; set; }

        public string DisplayName { get; set; }
    }

    public class UserInstitutionUnitSetResultOutput
    {
        public string Token { get; set; }

        public string DisplayName { get; set; }

        public string Photo { get; set; }

        public UserInstitutionUnitSetResultInfoOutput LocalUnit { get; set; }
    }

    public class UserInstitutionUnitSetResultInfoOutput
    {
        public string InstitutionId { get; set; }

        public string InstitutionName { get; set; }

        public string UnitId { get; set; }

        public string DisplayName { get; set; }
    }
}
