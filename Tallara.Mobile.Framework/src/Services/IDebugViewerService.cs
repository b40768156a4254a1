namespace Tallara.Mobile.Services
{
    /// <summary>
    /// The on-screen debug output behind TallaraConsole.
    /// </summary>
    public interface IDebugViewerService
    {
        void Clear();

        void Hide();

        void Show();

        void Post(string format, params object[] args);

        CodeExecuteTimer StartTimer(string label, bool autoStart = true);
    }
}
