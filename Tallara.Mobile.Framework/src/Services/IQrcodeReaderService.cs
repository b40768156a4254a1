using Tallara.Mobile.Core.Dependency;
using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 二维码读取服务
    /// </summary>
    public interface IQrcodeReaderService : ISingletonDependency
    {
        /// <summary>
        /// 扫描二维码
        /// </summary>
        /// <param name="callback">扫描回调</param>
        void Scan(Action<ScanOutput> callback);
    }
}
