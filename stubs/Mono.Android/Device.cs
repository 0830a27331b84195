// Stands in for the phone that runs the app; it is no Android API. It launches the app's
// MainLauncher activity, carries out a rider's commands (tap, type, pick, press, back, online,
// offline) and shows the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace StandIn
{
    public class Device
    {
        public Device(Assembly app)
        {
            lock (Host.Lock)
            {
                Host.App = app;
                Host.Stack.Clear();
                Host.Posted.Clear();
                Host.Shown.Clear();
                Host.Online = true;
            }
        }

        /// <summary>
        /// Starts the MainLauncher activity and, when it has NoHistory, waits (60 s at most) until
        /// it has handed over to the next screen.
        /// </summary>
        public string Launch()
        {
            var launcher = Host.App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Host.Start(null, new Intent(null, launcher));
            if (Host.NoHistory(launcher))
                SpinWait.SpinUntil(() => { lock (Host.Lock) return !Host.Stack.Any(a => a.GetType() == launcher); }, 60000);
            Host.RunPosted();
            return Screen();
        }

        /// <summary>
        /// Carries out one command and returns the screen after it, or "refused: WHY".
        /// </summary>
        public string Run(string command)
        {
            var verb = command.Split(' ')[0];
            var rest = command.Length > verb.Length ? command.Substring(verb.Length + 1) : "";
            var space = rest.IndexOf(' ');
            var id = space < 0 ? rest : rest.Substring(0, space);
            var arg = space < 0 ? "" : rest.Substring(space + 1);
            string refusal;
            switch (verb)
            {
                case "tap": refusal = Tap(id); break;
                case "type": refusal = TypeText(id, arg); break;
                case "pick": refusal = Pick(id, arg); break;
                case "press": refusal = Press(rest); break;
                case "back": refusal = Back(); break;
                case "online": Host.Online = true; refusal = null; break;
                case "offline": Host.Online = false; refusal = null; break;
                default: refusal = "unknown command '" + command + "'"; break;
            }
            if (refusal != null) return "refused: " + refusal;
            Host.RunPosted();
            return Screen();
        }

        static Activity Top
        {
            get { lock (Host.Lock) return Host.Stack.LastOrDefault(); }
        }

        static string Find<T>(string id, out T found) where T : View
        {
            found = null;
            var top = Top;
            if (top == null) return "the app is closed";
            if (top.Dialogs.Count > 0) return "a dialog is open";
            View view;
            try
            {
                view = top.FindViewById<View>(Host.Value("Id", id));
            }
            catch (InvalidOperationException)
            {
                view = null;
            }
            if (view == null) return "no " + id + " on this screen";
            for (var shown = view; shown != null; shown = shown.Parent)
                if (shown.Visibility != ViewStates.Visible) return id + " is not shown";
            if (!view.Enabled) return id + " is disabled";
            found = view as T;
            return found == null ? id + " is not a " + typeof(T).Name : null;
        }

        static string Tap(string id)
        {
            View view;
            var refusal = Find(id, out view);
            if (refusal == null) view.PerformClick();
            return refusal;
        }

        static string TypeText(string id, string text)
        {
            AutoCompleteTextView field;
            var refusal = Find(id, out field);
            if (refusal == null) field.Text = text;
            return refusal;
        }

        static string Pick(string id, string row)
        {
            AdapterView list;
            int position;
            var refusal = Find(id, out list);
            if (refusal != null) return refusal;
            if (!int.TryParse(row, out position) || list.Adapter == null || position < 0 || position >= list.Adapter.Count)
                return id + " has no row '" + row + "'";
            var spinner = list as Spinner;
            if (spinner == null)
                list.OnItemClick(position);
            else
                spinner.Select(position);
            return null;
        }

        static string Press(string label)
        {
            var top = Top;
            var dialog = top?.Dialogs.LastOrDefault() as AlertDialog;
            if (dialog == null) return "no dialog with buttons is open";
            var button = dialog.Buttons.Values.FirstOrDefault(b => b.Item1 == label);
            if (button == null) return "the dialog has no button '" + label + "'";
            button.Item2?.Invoke(dialog, new DialogClickEventArgs());
            dialog.Dismiss();
            return null;
        }

        static string Back()
        {
            var top = Top;
            if (top == null) return "the app is closed";
            var dialog = top.Dialogs.LastOrDefault();
            if (dialog == null)
                top.Finish();
            else if (dialog.Cancelable)
                dialog.Dismiss();
            else
                return "the dialog can't be closed";
            return null;
        }

        /// <summary>
        /// The top activity, its shown views, rows and suggestions, its open dialogs, then the toasts
        /// and the intents handed on since the last screen.
        /// </summary>
        static string Screen()
        {
            var lines = new List<string>();
            lock (Host.Lock)
            {
                var top = Host.Stack.LastOrDefault();
                lines.Add("== " + (top == null ? "(home)" : top.GetType().Name));
                if (top?.Content != null) Describe(top.Content, lines);
                if (top != null) lines.AddRange(top.Dialogs.Select(d => "dialog: " + d.Describe()));
                lines.AddRange(Host.Shown);
                Host.Shown.Clear();
            }
            return string.Join(Environment.NewLine, lines);
        }

        static void Describe(View view, List<string> lines)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var list = view as AdapterView;
            var field = view as AutoCompleteTextView;
            if (view.Id != 0)
            {
                var text = view is WebView ? ((WebView)view).Url
                    : view is Spinner ? Row(list, ((Spinner)view).Selected)
                    : (view as TextView)?.Text;
                lines.Add((Host.Name("Id", view.Id) + ": " + text).TrimEnd() + (view.Enabled ? "" : " (disabled)"));
            }
            if (list?.Adapter != null)
                for (int i = 0; i < list.Adapter.Count; i++)
                    lines.Add("  [" + i + "] " + Row(list, i));
            if (field?.Adapter != null && field.Text != "")
            {
                var suggestions = Enumerable.Range(0, field.Adapter.Count).Select(i => field.Adapter.GetItem(i).ToString())
                    .Where(s => s.StartsWith(field.Text, StringComparison.OrdinalIgnoreCase)).ToList();
                if (suggestions.Count > 0) lines.Add("  suggestions: " + string.Join(", ", suggestions));
            }
            foreach (var child in view.Children) Describe(child, lines);
        }

        static string Row(AdapterView list, int position)
        {
            if (list.Adapter == null || position >= list.Adapter.Count) return "";
            var texts = new List<string>();
            Texts(list.Adapter.GetView(position, null, list), texts);
            return string.Join(" | ", texts);
        }

        static void Texts(View view, List<string> texts)
        {
            var text = view as TextView;
            if (text != null) texts.Add(text.Text);
            foreach (var child in view.Children) Texts(child, texts);
        }
    }
}
