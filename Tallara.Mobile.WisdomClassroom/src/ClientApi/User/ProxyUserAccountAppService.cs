/*
 * Reads and updates the user's profile, portrait and password through the "user_account"
 * route-table endpoints. Changing the portrait takes two calls. The image is uploaded to the
 * Portrait action, which returns an id, and that id is then posted to the User action to attach it
 * to the profile. Fetching a portrait posts its key and returns the raw image bytes.
 */
using System;
using System.Threading.Tasks;
using Tallara.Mobile.Core.ApiClient;
using Flurl.Http;
using System.IO;
using System.Net.Http;
using System.Text;

namespace Tallara.Mobile.WisdomClassroom.ClientApi.User
{
    public class ProxyUserAccountAppService : ProxyAppServiceBase
    {
        const string UserActionName = "User";
        const string PortraitActionName = "Portrait";
        public Task<UserInfoOutput> GetUserInfo()
        {
            return this.ApiClient.GetAsync<UserInfoOutput>(this.GetRouteTableEndpoint("user_account", UserActionName));
        }

        public async Task UpdateUserInfo(UserInfoInput input)
        {
            await this.ApiClient.PostAsync(this.GetRouteTableEndpoint("user_account", UserActionName), input);
        }

        /// <summary>
        /// Reads the whole stream from its current position into memory. Throws if the upload
        /// reports IsSuccess false, and in that case the profile is not updated.
        /// </summary>
        public async Task<PortraitOutput> UpdateUserPortrait(Stream stream)
        {
            string base64Avatar;
            using(var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                var buff = ms.ToArray();
                // Quotes are added so the body is a JSON string literal. For bytes 01 02 03 the
                // body is "AQID", with its quotes.
                base64Avatar = $"\"{Convert.ToBase64String(buff)}\"";
            }

            var output = await this.ApiClient.CreateRequest(this.GetRouteTableEndpoint("user_account", PortraitActionName))
                                             .PutAsync(new StringContent(base64Avatar, Encoding.UTF8, "application/json"))
                                             .ReceiveJson<PortraitOutput>();

            if (output.IsSuccess)
            {
                // Runs only after a successful upload, so the profile never points to an id that
                // was not stored.
                await this.ApiClient.PostAsync(this.GetRouteTableEndpoint("user_account", UserActionName),
                                               new UserPortraitInput { Portrait = output.PortraitId});
            }
            else
            {
                throw new System.Exception("修改头像失败");
            }

            return output;
        }

        /// <summary>
        /// Backslashes in the key become forward slashes. A null or empty key is sent unchanged.
        /// </summary>
        public async Task<byte[]> GetUserPortrait(string key)
        {
            if(!string.IsNullOrEmpty(key))
                key = key.Replace("\\", "/");

            var request = this.ApiClient.CreateRequest(this.GetRouteTableEndpoint("user_account", PortraitActionName))
                                        .WithHeader("Accept", "*/*");
            var getImagReq = new PortraitInput
            {
                PortraitId = key
            };

            using (var response = await request.PostJsonAsync(getImagReq))
            {
                if (response.ResponseMessage.IsSuccessStatusCode)
                {
                    return await response.GetBytesAsync();
                }
            }
            
            // Reached when the response arrives with a non-success status.
            return null;
        }

        /// <summary>
        /// Returns true only for a success status. A non-success status that reaches the check
        /// yields false.
        /// </summary>
        public async Task<bool> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            var request = this.ApiClient.CreateRequest(this.GetRouteTableEndpoint("user_account", "Password"))
                                        .WithHeader("Accept", "*/*");
            using (var response = await request.PostJsonAsync(new { OldPassword = oldPassword, NewPassword = newPassword }))
            {
                if (response.ResponseMessage.IsSuccessStatusCode)
                {
                    return true;
                }
            }
            return false;
        }

        public class UserInfoOutput
        {
            public string DisplayName { get; set; }

            public DateTime Birthday { get; set; }

            public string Gender { get; set; }

            public string Portrait { get; set; }
        }

        public class UserInfoInput
        {
            public string DisplayName { get; set; }

            public DateTime Birthday { get; set; }

            public string Gender { get; set; }
        }

        public class UserPortraitInput
        {
            public string Portrait { get; set; }
        }

        public class PortraitInput
        {
            public string PortraitId { get; set; }
        }

        public class PortraitOutput
        {
            public string PortraitId { get; set; }

            public bool IsSuccess { get; set; }
        }
    }
}
