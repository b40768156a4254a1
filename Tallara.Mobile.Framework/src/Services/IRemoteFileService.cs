namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 远程文件传输服务
    /// </summary>
    public interface IRemoteFileService
    {
        /// <summary>
        /// 在应用启动时请求操作系统打开关联文件
        /// </summary>
        /// <param name="request">打开请求</param>
        void Open(OpenRemoteFileRequest request);
        /// <summary>
        /// 取消当前的打开文件操作
        /// </summary>
        void Cancel();
    }
}
