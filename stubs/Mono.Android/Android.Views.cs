// Stands in for the Android host: Android.Views and Android.Views.Animations.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum WindowFeatures
    {
        NoTitle = 1
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2
    }

    public static class WindowManagerLayoutParams
    {
        public const int MatchParent = -1;
        public const int WrapContent = -2;
    }

    public class View
    {
        internal View Parent;
        internal readonly List<View> Children = new List<View>();

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool ScrollbarFadingEnabled { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        public T FindViewById<T>(int id) where T : View
        {
            if (Id == id) return (T)this;
            foreach (var child in Children)
            {
                var found = child.FindViewById<T>(id);
                if (found != null) return found;
            }
            return null;
        }

        public void StartAnimation(Animation animation)
        {
            // No animation plays here; its end event is handed straight to Host.Post, while
            // Android raises it after the animation's duration.
            Host.Post(animation.End);
        }

        public void ClearFocus()
        {
        }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ViewGroup : View
    {
        public class LayoutParams
        {
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    public class Window
    {
        /// <summary>
        /// Empty here; Android resizes the window.
        /// </summary>
        public void SetLayout(int width, int height)
        {
        }

        public void SetBackgroundDrawable(ColorDrawable drawable)
        {
        }
    }

    public class LayoutInflater
    {
        public View Inflate(int resource, ViewGroup root)
        {
            // Root is ignored, whereas Android attaches the new view to a non-null root.
            return Host.Inflate(resource);
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation
    {
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void End()
        {
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
        }

        public class AnimationEndEventArgs : EventArgs
        {
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            Host.Anim(id);
            return new Animation();
        }
    }
}
