// Stands in for the Android host: Android.App, the screens and their dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;
        internal readonly List<Dialog> Dialogs = new List<Dialog>();

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public LayoutInflater LayoutInflater { get; } = new LayoutInflater();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID)
        {
            Content = Host.Inflate(layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content?.FindViewById<T>(id);
        }

        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            Host.Anim(enterAnim);
            Host.Anim(exitAnim);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public void StartActivity(Intent intent)
        {
            Host.Start(this, intent);
        }

        public void Finish()
        {
            Host.Finish(this);
        }
    }

    public class ActionBar
    {
        /// <summary>
        /// Empty here; on Android this hides the action bar.
        /// </summary>
        public void Hide()
        {
        }
    }

    public class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Dialog
    {
        readonly Activity owner;

        public Dialog(Context context)
        {
            // Unlike Android, which takes any Context, this stub casts to Activity and throws
            // InvalidCastException for anything else.
            owner = (Activity)context;
        }

        internal bool Cancelable { get; private set; } = true;
        public Window Window { get; } = new Window();

        public bool RequestWindowFeature(int featureId)
        {
            // Always true and applies nothing, while Android sets the feature and reports whether
            // it is supported.
            return true;
        }

        /// <summary>
        /// Ignored here; Android lets a touch outside cancel the dialog when this is true.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// The view is ignored here; Android adds it to the dialog's content.
        /// </summary>
        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
        }

        public void Show()
        {
            lock (Host.Lock) owner.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            lock (Host.Lock) owner.Dialogs.Remove(this);
        }

        internal virtual string Describe()
        {
            return "(progress)";
        }
    }

    public class AlertDialog : Dialog
    {
        string title, message;
        internal readonly SortedDictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons =
            new SortedDictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>>();

        AlertDialog(Context context) : base(context)
        {
        }

        public void SetTitle(string title)
        {
            this.title = title;
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons[1] = Tuple.Create(text, handler);
        }

        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons[2] = Tuple.Create(text, handler);
        }

        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons[3] = Tuple.Create(text, handler);
        }

        internal override string Describe()
        {
            return Line(title) + " | " + Line(message) + " | " + string.Join(" ", Buttons.Values.Select(b => "[" + b.Item1 + "]"));
        }

        static string Line(string text)
        {
            return string.Join(" ", (text ?? "").Split('\n').Select(l => l.Trim()));
        }

        public class Builder
        {
            readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            public AlertDialog Create()
            {
                return new AlertDialog(context);
            }
        }
    }
}
