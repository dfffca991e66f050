// Stand-in for Android.Views, Android.Widget and Android.Util: a tree of views built from the
// app's layouts, with the clicks and adapters a screen has.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context, IAttributeSet attrs)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Id { get; set; }
        public float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float TranslationX { get; set; }
        public int Width { get; private set; }
        public Drawable Background { get; private set; }

        public event EventHandler Click;

        /// <summary>Where the parent places this view; sets its width.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            // Only the width is kept; the position and the height go unrecorded, unlike Android's
            // View.
            Width = r - l;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public bool PerformClick()
        {
            Device.RunUi(() => Click?.Invoke(this, EventArgs.Empty));
            return Click != null;
        }

        /// <summary>This view or the first below it with the id; null when there is none.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            return Find(id) as T;
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        public View GetChildAt(int index)
        {
            return Children[index];
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        /// <summary>Builds the layout; with a root, the view is added to it and the root given back.</summary>
        public View Inflate(int resource, ViewGroup root)
        {
            View view = Host.Inflate(context, resource);
            if (root == null)
            {
                return view;
            }
            root.Children.Add(view);
            return root;
        }
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager
    {
    }
}

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId)
        {
            Drawable = new BitmapDrawable(BitmapFactory.DecodeResource(Context.Resources, resId));
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The user taps the item view at the position.</summary>
        public bool PerformItemClick(int position)
        {
            Device.RunUi(() => ItemClick?.Invoke(this, new ItemClickEventArgs(GetChildAt(position))));
            return ItemClick != null;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view)
            {
                View = view;
            }

            public View View { get; }
        }
    }

    public class GridView : AdapterView
    {
        BaseAdapter adapter;

        public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Setting it makes each item view, as a screen showing them all would.</summary>
        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                Children.Clear();
                // A null adapter throws here, where Android's GridView accepts null and shows
                // nothing.
                for (int i = 0; i < value.Count; i++)
                {
                    Children.Add(value.GetView(i, null, this));
                }
            }
        }
    }

    public enum ToastLength
    {
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void Show()
        {
            Device.Write("toast: " + text);
        }
    }
}
