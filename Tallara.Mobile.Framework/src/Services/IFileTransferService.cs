using Tallara.Mobile.Core.Dependency;
using System.Threading;
using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 文件传输服务
    /// </summary>
    public interface IFileTransferService : ISingletonDependency
    {
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="input">下载输入参数</param>
        /// <param name="notifyCallback">回调函数</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns>异步任务</returns>
        Task<DownLoadOutput> Download(DownloadInput input, FileTransferProgressNotify notifyCallback, string accessToken, CancellationToken cancellationToken);
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="input">上传输入参数</param>
        /// <param name="notifyCallback">回调函数</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns>异步任务</returns>
        Task<UploadOutput> Upload(UploadInput input, FileTransferProgressNotify notifyCallback, string accessToken, CancellationToken cancellationToken);
    }
}
