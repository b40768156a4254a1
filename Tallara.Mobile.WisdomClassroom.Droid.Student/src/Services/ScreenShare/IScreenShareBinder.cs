using Android.OS;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    /// <summary>
    /// 投屏服务端口
    /// </summary>
    public interface IScreenShareBinder
    {

        /// <summary>
        /// 改变全屏状态
        /// </summary>
        void ChangeFullScreenStatus(int status);
    }
}
