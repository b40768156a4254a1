using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 打开文件的服务
    /// </summary>
    public interface IFileViewerService
    {
        /// <summary>
        /// 获取当前打开文件的数量
        /// </summary>
        /// <returns></returns>
        int RunningCount();

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        void Open(string filePath);

        /// <summary>
        /// 新建会话
        /// </summary>
        /// <returns></returns>
        Guid OnCreate();

        /// <summary>
        /// 结束会话
        /// </summary>
        /// <param name="token">会话token</param>
        void OnDestroy(Guid token);
    }
}
