namespace Tallara.Mobile.Core.Dependency
{
    /// <summary>
    /// Marks a service that lives once for the app.
    /// </summary>
    public interface ISingletonDependency
    {
    }
}
