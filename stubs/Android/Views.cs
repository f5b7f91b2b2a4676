// Stand-in for Mono.Android's views and widgets: layouts inflated from Resources/layout, clicks,
// touches and drawing on the phone's UI lock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}

namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    sealed class MenuItem : IMenuItem
    {
        internal MenuItem(int itemId)
        {
            ItemId = itemId;
        }

        public int ItemId { get; }
    }

    public class MotionEvent
    {
        readonly float x, y;

        internal MotionEvent(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void GetPointerCoords(int pointerIndex, PointerCoords outPointerCoords)
        {
            // pointerIndex is ignored here, because the event holds only one point.
            outPointerCoords.X = x;
            outPointerCoords.Y = y;
        }

        public class PointerCoords
        {
            public float X { get; set; }
            public float Y { get; set; }
        }
    }

    public class View : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        Canvas canvas;
        internal int Id;
        internal string IdName;

        public View(Context context, IAttributeSet attrs)
        {
            Context = context;
        }

        public Context Context { get; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Click;

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>Draws the view again at once, unless its activity has finished.</summary>
        public void Invalidate()
        {
            // Draws at once, on the calling thread under the UI lock, where Android only marks the
            // view and draws it on a later frame.
            lock (Phone.Ui)
                if (!((Activity)Context).Finished)
                    Draw();
        }

        internal virtual void Draw()
        {
            canvas ??= new Canvas(Phone.Width, Phone.Height);
            canvas.Clear();
            OnDraw(canvas);
        }

        internal virtual View Find(Func<View, bool> match)
        {
            return match(this) ? this : null;
        }

        internal virtual void PerformClick()
        {
            if (Enabled)
                Click?.Invoke(this, EventArgs.Empty);
        }

        internal string Describe()
        {
            return GetType().Name + (IdName == null ? "" : " " + IdName) + Details() + (Enabled ? "" : " disabled");
        }

        /// <summary>What the last frame drew, for a view that draws itself.</summary>
        internal virtual string Details()
        {
            string drawn = canvas?.ToString();
            return string.IsNullOrEmpty(drawn) ? "" : " " + drawn;
        }

        internal static View Inflate(Activity activity, int layoutResID)
        {
            return Inflate(activity, XElement.Load(Resources.File("layout", "Layout", layoutResID)));
        }

        static View Inflate(Activity activity, XElement element)
        {
            string name = element.Name.LocalName;
            // A name without a dot is looked up only in Android.Widget here, so a plain View
            // element throws, where Android also looks in the view package.
            var type = name.Contains('.') ? Resources.Designer.Assembly.GetType(name) : typeof(View).Assembly.GetType("Android.Widget." + name);
            // Every view gets null for attrs here, where Android passes the element's XML
            // attributes.
            var view = (View)Activator.CreateInstance(type ?? throw new TypeLoadException("no view " + name), new object[] { activity, null });
            string id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                view.IdName = id.Substring(id.IndexOf('/') + 1);
                view.Id = Resources.Id("Id", view.IdName);
            }
            // Only android:id and android:text are read; every other attribute has no effect here.
            string text = (string)element.Attribute(android + "text");
            if (text != null && view is TextView textView)
                textView.Text = text.StartsWith("@string/") ? activity.Resources.GetString(Resources.Id("String", text.Substring(8))) : text;
            if (view is LinearLayout layout)
                foreach (var child in element.Elements())
                    layout.AddView(Inflate(activity, child));
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text { get; set; } = "";

        internal override string Details()
        {
            return " \"" + Text + "\"" + base.Details();
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Checked { get; set; }

        /// <summary>The box toggles before its Click runs.</summary>
        internal override void PerformClick()
        {
            if (Enabled)
                Checked = !Checked;
            base.PerformClick();
        }

        internal override string Details()
        {
            return base.Details() + (Checked ? " checked" : "");
        }
    }

    public class ImageView : View
    {
        string image;

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetImageResource(int resId)
        {
            image = Path.GetFileNameWithoutExtension(Resources.File("drawable", "Drawable", resId));
        }

        internal override string Details()
        {
            return (image == null ? "" : " " + image) + base.Details();
        }
    }

    public class LinearLayout : View
    {
        readonly List<View> children = new List<View>();

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void AddView(View child)
        {
            children.Add(child);
        }

        internal override void Draw()
        {
            base.Draw();
            children.ForEach(child => child.Draw());
        }

        internal override View Find(Func<View, bool> match)
        {
            return base.Find(match) ?? children.Select(child => child.Find(match)).FirstOrDefault(found => found != null);
        }
    }
}
