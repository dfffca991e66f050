// Stand-in for what Android does for the app: it reads the app's manifest and resources (as
// aapt would have packed them), builds layouts and starts activities.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    internal static class Host
    {
        internal static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static XElement manifest;
        static Dictionary<int, (string kind, string name)> names;

        internal static XElement Manifest
        {
            get { return manifest ??= XDocument.Load(AppFile("Properties/AndroidManifest.xml")).Root; }
        }

        internal static string Package
        {
            get { return (string)Manifest.Attribute("package"); }
        }

        internal static string DataDir
        {
            get { return Path.Combine(Device.Root, "data", "data", Package); }
        }

        internal static string AppFile(string relative)
        {
            return Path.Combine(AppContext.BaseDirectory, relative);
        }

        /// <summary>The app's Resource class, in the assembly that builds on this stand-in.</summary>
        static Type ResourceClass()
        {
            string me = typeof(Host).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == me))
                .SelectMany(a => a.GetTypes())
                .First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
        }

        /// <summary>Every constant of the Resource class: id to kind (Layout, Id, String, ...) and name.</summary>
        static Dictionary<int, (string kind, string name)> Names
        {
            get
            {
                if (names == null)
                {
                    names = new Dictionary<int, (string, string)>();
                    foreach (Type nested in ResourceClass().GetNestedTypes())
                    {
                        foreach (FieldInfo f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                        {
                            names[(int)f.GetRawConstantValue()] = (nested.Name, f.Name);
                        }
                    }
                }
                return names;
            }
        }

        internal static string Name(int id, string kind)
        {
            if (Names.TryGetValue(id, out var entry) && entry.kind == kind)
            {
                return entry.name;
            }
            throw new Resources.NotFoundException(kind + " ID #0x" + id.ToString("x"));
        }

        static int Id(string name)
        {
            foreach (var entry in Names)
            {
                if (entry.Value == ("Id", name))
                {
                    return entry.Key;
                }
            }
            throw new Resources.NotFoundException("id/" + name);
        }

        /// <summary>Resources/folder/name.ext; a missing one throws.</summary>
        internal static string ResourceFile(string folder, string name, string ext)
        {
            string file = AppFile("Resources/" + folder + "/" + name + ext);
            if (!File.Exists(file))
            {
                throw new Resources.NotFoundException(folder + "/" + name);
            }
            return file;
        }

        /// <summary>A value of Resources/values/{kind}s.xml: string or color.</summary>
        internal static string Value(string kind, int id)
        {
            // Only Resources/values is read, so, unlike Android, no qualified folder such as
            // values-hi is picked for the device's locale.
            string name = Name(id, kind == "string" ? "String" : "Color");
            XElement e = XDocument.Load(ResourceFile("values", kind + "s", ".xml")).Root
                .Elements(kind).FirstOrDefault(x => (string)x.Attribute("name") == name);
            if (e == null)
            {
                throw new Resources.NotFoundException(kind + "/" + name);
            }
            return e.Value;
        }

        internal static View Inflate(Context context, int layout)
        {
            return Build(context, XDocument.Load(ResourceFile("layout", Name(layout, "Layout"), ".xml")).Root);
        }

        static View Build(Context context, XElement e)
        {
            string tag = e.Name.LocalName;
            Type type = tag.Contains('.')
                ? AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                    .First(t => string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase))
                : Type.GetType("Android.Widget." + tag) ?? Type.GetType("Android.Views." + tag);
            View view = (View)Activator.CreateInstance(type, context, (IAttributeSet)null);
            // Only android:id and android:text are applied here; Android's inflater also applies
            // every other attribute, such as sizes, styles and layout parameters.
            string id = (string)e.Attribute(A + "id");
            if (id != null)
            {
                view.Id = Id(id.Substring(id.IndexOf('/') + 1));
            }
            string text = (string)e.Attribute(A + "text");
            if (text != null)
            {
                ((TextView)view).Text = text;
            }
            foreach (XElement child in e.Elements())
            {
                ((ViewGroup)view).Children.Add(Build(context, child));
            }
            return view;
        }

        /// <summary>An Intent naming a class of the app starts it; any other is handed on.</summary>
        internal static void Start(Context starter, Intent intent)
        {
            Device.RunUi(() =>
            {
                if (intent.Action == Intent.ActionChooser)
                {
                    Device.Write("chooser: " + intent.ChooserTitle + ": " + intent.ChooserTarget.Describe());
                    return;
                }
                if (intent.Class == null)
                {
                    Device.Write("open: " + intent.Describe());
                    return;
                }
                string theme = intent.Class.GetCustomAttribute<ActivityAttribute>()?.Theme;
                if (theme != null && !XDocument.Load(ResourceFile("values", "styles", ".xml")).Root.Elements("style")
                    .Any(s => "@style/" + (string)s.Attribute("name") == theme))
                {
                    throw new Resources.NotFoundException(theme);
                }
                Activity activity = (Activity)Activator.CreateInstance(intent.Class);
                activity.Intent = intent;
                Device.Stack.Add(activity);
                Device.Write("start " + intent.Class.FullName);
                activity.Create();
                if (starter is Activity from && from.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    from.Finish();
                }
            });
        }
    }
}
