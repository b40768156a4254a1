namespace Tallara.Mobile.Core.Dependency
{
    /// <summary>
    /// Marks a service built for each use; a mini-app context keeps and disposes its own instances.
    /// </summary>
    public interface ITransientDependency
    {
    }
}
