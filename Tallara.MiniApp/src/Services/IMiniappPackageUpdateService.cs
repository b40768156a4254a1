/*
 * Checks asynchronously for mini-app download info, and Update takes such a list to apply.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Services
{
    public interface IMiniappPackageUpdateService
    {
        Task<IEnumerable<MiniappDownloadInfo>> CheckAsync();

        void Update(IEnumerable<MiniappDownloadInfo> miniappFileList);
    }
}
