// Stands in for Xamarin.Essentials.Permissions (its Android side): a permission is granted when the device granted
// all its runtime Android permissions; a request shows the device's permission prompt on the top activity and waits
// for the answer the activity hands to Platform.OnRequestPermissionsResult. Without an Android device all are granted.
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

            string[] RuntimePermissions => RequiredPermissions.Where(p => p.isRuntime).Select(p => p.androidPermission).ToArray();

            public override Task<PermissionStatus> CheckStatusAsync()
            {
                return Task.FromResult(Platform.CheckPermissions(RuntimePermissions));
            }

            public override Task<PermissionStatus> RequestAsync()
            {
                return Platform.CheckPermissions(RuntimePermissions) == PermissionStatus.Granted
                    ? Task.FromResult(PermissionStatus.Granted)
                    : Platform.RequestPermissionsAsync(RuntimePermissions);
            }
        }

        public class Camera : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { (Android.Manifest.Permission.Camera, true) };
        }

        public class Media : BasePlatformPermission { }

        public class Microphone : BasePlatformPermission { }

        public class Photos : BasePlatformPermission { }

        public class StorageRead : BasePlatformPermission { }

        public class StorageWrite : BasePlatformPermission { }
    }
}
