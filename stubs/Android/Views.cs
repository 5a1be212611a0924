// Stand-in per Android.Views e Android.Views.InputMethods (Mono.Android).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        /// <summary>
        /// Always null here, whereas Android gives a view attached to a window that window's token.
        /// </summary>
        public IBinder WindowToken => null;

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        // Al più una vista col focus per attività
        public bool HasFocus => ((Activity)Context).focused == this;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        // Prima perde il focus la vista vecchia, poi lo prende la nuova
        public bool RequestFocus()
        {
            Activity activity = (Activity)Context;
            View old = activity.focused;
            if (old != this)
            {
                activity.focused = this;
                old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            // Always true here, whereas Android returns false for a view that cannot take focus.
            return true;
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        internal readonly List<View> Children = new List<View>();
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
    }

    class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
    }

    // Il menu delle opzioni, con i titoli presi da Strings.xml
    class Menu : IMenu
    {
        readonly Context context;
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        public Menu(Context context)
        {
            this.context = context;
        }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            var item = new MenuItem { ItemId = itemId, Title = context.GetString(titleRes) };
            Items.Add(item);
            return item;
        }
    }
}

namespace Android.Views.InputMethods
{
    // Il dispositivo non ha tastiera a video: non c'è niente da nascondere
    public class InputMethodManager
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, int flags)
        {
            return false;
        }
    }
}
