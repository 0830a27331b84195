// Stands in for the Android host: the part of it that runs the app's screens here.
// It keeps the activity stack, the queue of work posted for after the current event, what was
// shown or handed on, and reads the app's resources from the output folder by their Resource names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    internal static class Host
    {
        internal static readonly object Lock = new object();
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<string> Shown = new List<string>();
        internal static readonly Queue<Action> Posted = new Queue<Action>();
        internal static Assembly App;
        internal static bool Online = true;

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal static string Folder(params string[] parts)
        {
            return Path.Combine(AppContext.BaseDirectory, Path.Combine(parts));
        }

        internal static void Post(Action action)
        {
            lock (Lock) Posted.Enqueue(action);
        }

        internal static void RunPosted()
        {
            while (true)
            {
                Action next;
                lock (Lock)
                {
                    if (Posted.Count == 0) return;
                    next = Posted.Dequeue();
                }
                next();
            }
        }

        internal static void Start(Activity from, Intent intent)
        {
            lock (Lock)
            {
                if (intent.Component == null)
                {
                    Shown.Add("intent: " + intent.Action + " " + intent.Data);
                    return;
                }
                // The new activity is created and its OnCreate runs at once, before Start returns;
                // Android's StartActivity returns first and creates the activity later on the main
                // thread.
                var next = (Activity)Activator.CreateInstance(intent.Component);
                next.Intent = intent;
                Stack.Add(next);
                next.OnCreate(null);
                if (from != null && NoHistory(from.GetType()))
                    Finish(from);
            }
        }

        internal static bool NoHistory(Type activity)
        {
            return activity.GetCustomAttribute<ActivityAttribute>()?.NoHistory ?? false;
        }

        internal static void Finish(Activity activity)
        {
            lock (Lock)
            {
                Stack.Remove(activity);
                activity.Dialogs.Clear();
            }
        }

        static Type Kind(string kind)
        {
            return App.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null).GetNestedType(kind);
        }

        internal static string Name(string kind, int value)
        {
            var field = Kind(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == value);
            if (field == null) throw new InvalidOperationException("no Resource." + kind + " with the value " + value);
            return field.Name;
        }

        internal static int Value(string kind, string name)
        {
            var field = Kind(kind).GetField(name);
            if (field == null) throw new InvalidOperationException("no Resource." + kind + "." + name);
            return (int)field.GetRawConstantValue();
        }

        internal static void Anim(int id)
        {
            var file = Folder("Resources", "anim", Name("Animation", id) + ".xml");
            if (!File.Exists(file)) throw new FileNotFoundException("no animation file", file);
        }

        internal static string[] StringArray(int id)
        {
            var name = Name("Array", id);
            foreach (var file in Directory.GetFiles(Folder("Resources", "values"), "*.xml"))
            {
                var array = XElement.Load(file).Elements("string-array").FirstOrDefault(a => (string)a.Attribute("name") == name);
                if (array != null) return array.Elements("item").Select(i => i.Value).ToArray();
            }
            throw new InvalidOperationException("no string-array " + name);
        }

        internal static View Inflate(int layout)
        {
            return Build(XElement.Load(Folder("Resources", "layout", Name("Layout", layout) + ".axml")));
        }

        static View Build(XElement element)
        {
            // Only android:id, android:text and android:visibility are applied, and text is set
            // exactly as written; Android's LayoutInflater applies every attribute the view
            // supports and resolves @string references to their values.
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t));
            if (type == null) throw new InvalidOperationException("unknown view " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type);
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = Value("Id", id.Substring(id.IndexOf('/') + 1));
            var text = (string)element.Attribute(android + "text");
            if (text != null) ((TextView)view).Text = text;
            switch ((string)element.Attribute(android + "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            foreach (var child in element.Elements())
            {
                var childView = Build(child);
                childView.Parent = view;
                view.Children.Add(childView);
            }
            return view;
        }
    }
}
