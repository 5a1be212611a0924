// Stand-in per Android.Widget e Android.Text (Mono.Android).
using System;
using Android.Content;
using Android.Views;

namespace Android.Text
{
    public enum InputTypes
    {
        Null = 0
    }

    public class TextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class ImageButton : View
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public event EventHandler<Text.TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                TextChanged?.Invoke(this, new Text.TextChangedEventArgs());
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public Text.InputTypes InputType { get; set; }
    }

    public abstract class ArrayAdapter
    {
        public abstract int Count { get; }
        internal abstract object GetItem(int position);

        /// <summary>
        /// Ignored, since this stub has no drop-down list, whereas Android inflates the list rows
        /// from this layout.
        /// </summary>
        public void SetDropDownViewResource(int resource)
        {
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        readonly T[] objects;

        /// <summary>
        /// The context and layout id are ignored, whereas Android uses that layout for each shown
        /// item.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            this.objects = objects;
        }

        public override int Count => objects.Length;

        internal override object GetItem(int position)
        {
            return objects[position];
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public ArrayAdapter Adapter { get; set; }
        public int SelectedItemPosition { get; private set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public object GetItemAtPosition(int position)
        {
            return Adapter.GetItem(position);
        }

        public void SetSelection(int position)
        {
            if (position != SelectedItemPosition)
                Select(position);
        }

        internal void Select(int position)
        {
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }
    }
}
