namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 本地文件打开服务
    /// </summary>
    /// <remarks>
    /// 使用手机内建的打开方式打开文件
    /// </remarks>
    public interface ILocalFileOpener
    {
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        void Open(string filePath);
    }
}
