// Stands in for the Android host: Android.Content, Android.Content.Res and Android.Net.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;
using Android.Net;

namespace Android.Content
{
    public class Context
    {
        public const string ConnectivityService = "connectivity";

        public AssetManager Assets { get; } = new AssetManager();

        public object GetSystemService(string name)
        {
            // Only the connectivity service exists here; any other name gives null, where Android
            // returns the matching service.
            return name == ConnectivityService ? new ConnectivityManager() : null;
        }
    }

    public class Intent
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionSendto = "android.intent.action.SENDTO";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        internal readonly Type Component;
        internal readonly string Action;
        internal Android.Net.Uri Data;

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            string value;
            return extras.TryGetValue(name, out value) ? value : null;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Host.Folder("Assets", fileName));
        }
    }
}

namespace Android.Net
{
    public class ConnectivityManager
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Host.Online ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo
    {
        public bool IsConnected
        {
            // Always true here; Android reports the network's actual state.
            get { return true; }
        }
    }

    public class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
