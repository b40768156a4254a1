// Stands in for Android.Runtime.ResourceIdManager (Mono.Android): the designer classes call it before their ids are
// read. The stand-in's ids are the designer's own constants, so there is nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
