// Stands in for Android.Content.Intent and ComponentName (Mono.Android): what to start or whom to tell, with its extras.
// An intent made from a managed type names that type directly.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        Bundle extras;
        readonly List<string> categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            SetClass(packageContext, type);
        }

        public Intent(Context packageContext, Java.Lang.Class cls) : this(packageContext, cls.ManagedType)
        {
        }

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Flags = o.Flags;
            Package = o.Package;
            Component = o.Component;
            ComponentType = o.ComponentType;
            categories.AddRange(o.categories);
            if (o.extras != null)
                extras = new Bundle(o.extras);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ActivityFlags Flags { get; set; }

        public string Package { get; set; }

        public ComponentName Component { get; set; }

        /// <summary>The managed type an explicit intent names (stand-in: the Java class of the component).</summary>
        public Type ComponentType { get; set; }

        public ICollection<string> Categories => categories;

        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            ComponentType = component?.ManagedType;
            return this;
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            ComponentType = type;
            // A null context gives an empty package name here, where Android throws a
            // NullPointerException when reading the context's package name.
            Component = new ComponentName(packageContext?.PackageName ?? "", type);
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddCategory(string category)
        {
            if (!categories.Contains(category))
                categories.Add(category);
            return this;
        }

        public bool HasCategory(string category) => categories.Contains(category);

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        Bundle Put(string name, object value)
        {
            extras ??= new Bundle();
            extras.Values[name] = value;
            return extras;
        }

        T Get<T>(string name, T defaultValue) =>
            extras != null && extras.Values.TryGetValue(name, out var v) && v is T t ? t : defaultValue;

        public Intent PutExtra(string name, string value) { Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Put(name, value); return this; }
        public Intent PutExtra(string name, double value) { Put(name, value); return this; }
        public Intent PutExtra(string name, float value) { Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Put(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { Put(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { Put(name, value); return this; }

        public bool HasExtra(string name) => extras != null && extras.Values.ContainsKey(name);

        public string GetStringExtra(string name) => Get<string>(name, null);
        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);
        public Java.Lang.Object GetParcelableExtra(string name) => Get<Java.Lang.Object>(name, null);

        /// <summary>
        /// Each field is printed even when empty, and cmp shows only the class name; Android's
        /// Intent.toString leaves out absent fields and writes the component as package/class.
        /// </summary>
        public override string ToString() => $"Intent {{ act={Action} cmp={Component?.ClassName} dat={Data} }}";
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
            ManagedType = Android.StandIn.AndroidDevice.Current?.FindComponentType(cls);
        }

        public ComponentName(Context pkg, Java.Lang.Class cls) : this(pkg?.PackageName ?? "", cls.ManagedType)
        {
        }

        public ComponentName(Context pkg, Type cls) : this(pkg?.PackageName ?? "", cls)
        {
        }

        internal ComponentName(string pkg, Type cls)
        {
            PackageName = pkg;
            ManagedType = cls;
            ClassName = Android.StandIn.AndroidDevice.ComponentClassName(cls);
        }

        public string PackageName { get; }

        public string ClassName { get; }

        internal Type ManagedType { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        MultipleTask = 0x08000000,
        ClearTop = 0x04000000,
        ForwardResult = 0x02000000,
        ExcludeFromRecents = 0x00800000,
        BroughtToFront = 0x00400000,
        ResetTaskIfNeeded = 0x00200000,
        ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000,
        ClearTask = 0x00008000,
        GrantReadUriPermission = 0x00000001,
        GrantWriteUriPermission = 0x00000002,
        IncludeStoppedPackages = 0x00000020,
    }
}
