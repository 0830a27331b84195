// Stands in for the Android host: Android.Widget and Android.Webkit.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";
    }

    public class Button : TextView
    {
    }

    public class AutoCompleteTextView : TextView
    {
        public BaseAdapter Adapter { get; set; }
    }

    public class LinearLayout : ViewGroup
    {
    }

    public class FrameLayout : ViewGroup
    {
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context)
        {
        }

        public bool Indeterminate { get; set; }
    }

    public class AdapterView : ViewGroup
    {
        public virtual BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>
        /// With no adapter this throws NullReferenceException, where Android returns null.
        /// </summary>
        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return Adapter.GetItem(position);
        }

        internal void OnItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }

        internal void OnItemSelected(int position)
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
    }

    public class Spinner : AdapterView
    {
        internal int Selected;

        public override BaseAdapter Adapter
        {
            get { return base.Adapter; }
            set
            {
                base.Adapter = value;
                Selected = 0;
                Host.Post(() => Select(0));
            }
        }

        internal void Select(int position)
        {
            Selected = position;
            OnItemSelected(position);
        }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return this[position] as Java.Lang.Object;
        }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly string[] items;

        /// <summary>
        /// The context and layout id are ignored in this stub.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, string[] objects)
        {
            items = objects;
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, Host.StringArray(textArrayResId));
        }

        /// <summary>
        /// Empty here; Android uses it for the dropdown rows.
        /// </summary>
        public void SetDropDownViewResource(int resource)
        {
        }

        public override int Count
        {
            get { return items.Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new Item(items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Always a new TextView: convertView is not reused and no layout is inflated, unlike
        /// Android.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return new TextView { Text = items[position] };
        }

        sealed class Item : Java.Lang.Object
        {
            readonly string text;

            internal Item(string text)
            {
                this.text = text;
            }

            public override string ToString()
            {
                return text;
            }
        }
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The duration is ignored here.
            return new Toast(text);
        }

        public void Show()
        {
            lock (Host.Lock) Host.Shown.Add("toast: " + text);
        }
    }
}

namespace Android.Webkit
{
    public class WebView : View
    {
        internal string Url = "";

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>
        /// The client is dropped, so its ShouldOverrideUrlLoading is never consulted here.
        /// </summary>
        public void SetWebViewClient(WebViewClient client)
        {
        }

        public void LoadUrl(string url)
        {
            // Only records the address; nothing is fetched or shown, unlike Android.
            Url = url;
        }
    }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }
}
