/*
 * Shared constants for the JavaScript bridge name, the manifest file name and an app event name,
 * plus one JSON settings object that writes camelCase names, no indentation, no null values and
 * enums as strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;


namespace Tallara.MiniApp
{
    public static class MiniAppConsts
    {
        /// <summary>
        /// 与js协议
        /// </summary>
        public const string JavascriptInterfaceName = "miniappJsBridge";

        /// <summary>
        /// 应用清单协议的文件名
        /// </summary>
        public const string AppManifestFileName = "app.json";

        public static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver(), Formatting = Formatting.None, NullValueHandling = NullValueHandling.Ignore };

        // 教室互动栏当前链接发生改变事件
        public const string AppEventClassroomLinkMessage = "ClassroomLinkMessage";


        static MiniAppConsts()
        {
            // Runs after the field initializer and before any code reads JsonSerializerSettings,
            // so every user of the settings gets the enum converter.
            JsonSerializerSettings.Converters.Add(new StringEnumConverter());
        }
    }
}
