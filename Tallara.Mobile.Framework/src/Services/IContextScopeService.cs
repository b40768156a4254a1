namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Marks a service a mini-app context keeps once and disposes when it closes.
    /// </summary>
    public interface IContextScopeService
    {
    }
}
