// Stands in for Java.Interop.IJavaPeerable (Java.Interop): a managed peer of a Java object.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
    }
}
