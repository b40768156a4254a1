namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Result of one evaluation. Nothing here makes ErrorCode agree with IsSuccess.
    /// </summary>
    public class VoiceEvalResult
    {
        /// <summary>
        /// 评测是否成功
        /// </summary>
        public bool IsSuccess { get; set; }
        /// <summary>
        /// 错误码 定义参考 VoiceEvalCode
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// 错误提示
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 请求返回的结果Json字符串
        /// </summary>
        public string DataJsonString { get; set; }
    }
}
