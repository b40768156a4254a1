namespace Tallara.Mobile.Core.ApiClient.Models
{
    /// <summary>
    /// The body of a failed API call.
    /// </summary>
    public class AjaxResponse
    {
        public ErrorInfo Error { get; set; }
    }

    public class ErrorInfo
    {
        public string Message { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// The message, or the details when there is no message.
        /// </summary>
        public string GetConsolidatedMessage()
        {
            return string.IsNullOrEmpty(Message) ? Details : Message;
        }
    }
}
