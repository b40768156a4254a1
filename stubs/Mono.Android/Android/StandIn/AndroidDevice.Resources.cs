// Stand-in only (no Android counterpart): how the stand-in device finds resources. Ids and names come from the app's
// Resource designer class (its nested Layout, Id, String... classes, read by reflection); layouts are the head's
// Resources/layout/<name>.xml, inflated into the stand-in's views; strings come from Resources/values/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.StandIn
{
    public sealed partial class AndroidDevice
    {
        Dictionary<string, Dictionary<int, string>> namesById;
        Dictionary<string, Dictionary<string, int>> idsByName;
        Dictionary<string, string> strings;

        void LoadResourceTables()
        {
            if (namesById != null)
                return;
            var byId = new Dictionary<string, Dictionary<int, string>>();
            var byName = new Dictionary<string, Dictionary<string, int>>();
            Type[] types;
            try { types = AppAssembly.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
            foreach (var resource in types.Where(t => t.Name == "Resource" && !t.IsNested))
            {
                foreach (var kind in resource.GetNestedTypes())
                {
                    var key = kind.Name.ToLowerInvariant();
                    if (!byId.ContainsKey(key))
                    {
                        byId[key] = new Dictionary<int, string>();
                        byName[key] = new Dictionary<string, int>();
                    }
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var value = (int)field.GetValue(null);
                        byId[key][value] = field.Name;
                        byName[key][field.Name] = value;
                    }
                }
            }
            namesById = byId;
            idsByName = byName;
        }

        internal string ResourceName(string kind, int id)
        {
            LoadResourceTables();
            return namesById.TryGetValue(kind, out var names) && names.TryGetValue(id, out var name) ? name : null;
        }

        internal int ResourceId(string kind, string name)
        {
            LoadResourceTables();
            return idsByName.TryGetValue(kind, out var ids) && ids.TryGetValue(name, out var id) ? id : 0;
        }

        internal string ResourceString(string name)
        {
            if (strings == null)
            {
                var table = new Dictionary<string, string>();
                var values = Path.Combine(HeadFolder, "Resources", "values");
                if (Directory.Exists(values))
                    foreach (var file in Directory.GetFiles(values, "*.xml"))
                        foreach (var s in XDocument.Load(file).Root.Elements("string"))
                            table[(string)s.Attribute("name")] = s.Value;
                strings = table;
            }
            // A name with no string entry gives back the name itself in this stub, unlike
            // Android's getString, which throws Resources.NotFoundException for a missing
            // resource.
            return strings.TryGetValue(name, out var value) ? value : name;
        }

        // ---- layouts ----

        internal View Inflate(Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceName("layout", layoutId) ?? throw new Android.Content.Res.Resources.NotFoundException("layout " + layoutId);
            var path = Path.Combine(HeadFolder, "Resources", "layout", name + ".xml");
            if (!File.Exists(path))
                throw new Android.Content.Res.Resources.NotFoundException("layout " + name);
            var element = XDocument.Load(path).Root;
            // A merge root always adds its children to root here, whatever attachToRoot says,
            // while Android's LayoutInflater throws InflateException for merge unless root is
            // given and attachToRoot is true.
            if (element.Name.LocalName == "merge")
            {
                foreach (var child in element.Elements())
                    root.AddView(CreateView(context, child));
                return root;
            }
            var view = CreateView(context, element);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View CreateView(Context context, XElement element)
        {
            var tag = element.Name.LocalName;
            // Only the include's layout attribute is read here, while Android also lets an
            // include's android:id and layout attributes override those of the included root view.
            if (tag == "include")
            {
                var layout = ((string)element.Attribute("layout") ?? "").Split('/').Last();
                return Inflate(context, ResourceId("layout", layout), null, false);
            }
            var type = ViewType(tag);
            View view;
            // A tag naming no known view class becomes a FrameLayout or a plain View here, where
            // Android's inflater throws InflateException.
            if (type != null)
                view = (View)Activator.CreateInstance(type, context);
            else
                view = element.HasElements ? new FrameLayout(context) : new View(context);
            view.ViewTag = tag;
            foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == AndroidNs))
                ApplyAttribute(view, attribute.Name.LocalName, attribute.Value);
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(CreateView(context, child));
            return view;
        }

        void ApplyAttribute(View view, string name, string value)
        {
            // Only these five attributes take effect; every other android: attribute, such as
            // sizes, margins or colors, is dropped here, while Android applies them all.
            switch (name)
            {
                case "id":
                    var idName = value.Split('/').Last();
                    view.Id = value.StartsWith("@android:") ? AndroidResourceId(idName) : ResourceId("id", idName);
                    break;
                case "text" when view is TextView text:
                    text.Text = value.StartsWith("@string/") ? ResourceString(value.Substring(8)) : value;
                    break;
                case "hint" when view is TextView hint:
                    hint.Hint = value.StartsWith("@string/") ? ResourceString(value.Substring(8)) : value;
                    break;
                case "visibility":
                    view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                    break;
                case "orientation" when view is LinearLayout linear:
                    linear.Orientation = value == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
                    break;
            }
        }

        static int AndroidResourceId(string name) =>
            typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => string.Equals(f.Name, name.Replace("_", ""), StringComparison.OrdinalIgnoreCase))?.GetValue(null) as int? ?? 0;

        readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        Type ViewType(string tag)
        {
            lock (viewTypes)
            {
                if (viewTypes.TryGetValue(tag, out var cached))
                    return cached;
                Type type;
                if (!tag.Contains('.'))
                {
                    var own = typeof(View).Assembly;
                    type = own.GetType("Android.Widget." + tag) ?? own.GetType("Android.Views." + tag) ?? own.GetType("Android.Webkit." + tag);
                }
                else
                {
                    type = AppDomain.CurrentDomain.GetAssemblies().Concat(new[] { AppAssembly }).Distinct()
                        .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); } })
                        .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && (string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase)
                            || t.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name.Replace('/', '.') == tag));
                }
                if (type != null && (!typeof(View).IsAssignableFrom(type) || type.GetConstructor(new[] { typeof(Context) }) == null))
                    type = null;
                viewTypes[tag] = type;
                return type;
            }
        }
    }
}
