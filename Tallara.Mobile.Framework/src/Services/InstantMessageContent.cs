/*
 * Plain data holders with settable properties for instant messaging: a message's type, topic and
 * content; the server address and client id to start with; and the address and port actually used.
 */
namespace Tallara.Mobile.Services
{
    public class InstantMessageContent
    {
        public string Type { get; set; }

        public string Topic { get; set; }

        public string Content { get; set; }
    }

    public class InstantMessageStartOptions
    {
        public string ServerIp { get; set; }

        public int Port { get; set; }

        public string UserClientId { get; set; }
    }

    /// <summary>
    /// The host that the service started on.
    /// </summary>
    public class InstantMessageStartResult
    {
        public string ServerIp { get; set; }

        public int Port { get; set; }
    }
}
