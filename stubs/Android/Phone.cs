// Stand-in for the phone itself: the stack of activities under one UI lock, and the host calls
// through which the launcher and the tests tap, touch and read the screen. Not part of Android's API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Android.App
{
    public static class Phone
    {
        public const int Width = 1080;
        public const int Height = 1920;

        internal static readonly object Ui = new object();
        static readonly List<Activity> stack = new List<Activity>();
        static Activity announced;

        /// <summary>Raised whenever another activity comes to the top.</summary>
        public static event Action TopChanged;

        public static Activity Top
        {
            get { lock (Ui) return stack.LastOrDefault(); }
        }

        /// <summary>Closes whatever runs and starts the app's activity marked MainLauncher.</summary>
        public static void Start(Assembly app)
        {
            lock (Ui)
            {
                for (int i = stack.Count - 1; i >= 0; i--)
                    stack[i].Destroy();
                stack.Clear();
                Resources.Designer = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                var main = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Launch(new Intent(Application.Context, main));
            }
        }

        public static void Click(string id)
        {
            lock (Ui)
                Find(id).PerformClick();
        }

        public static void Touch(string id, float x, float y)
        {
            lock (Ui)
                Find(id).OnTouchEvent(new MotionEvent(x, y));
        }

        /// <summary>The action bar's Up button.</summary>
        public static void Up()
        {
            lock (Ui)
                Top?.OnOptionsItemSelected(new MenuItem(Resource.Id.Home));
        }

        /// <summary>The phone's Back button.</summary>
        public static void Back()
        {
            // Calls Finish directly, where Android's Back first goes through the activity's own
            // back handling.
            Top?.Finish();
        }

        /// <summary>The top activity's label, then each of its views on a line.</summary>
        public static string Screen()
        {
            lock (Ui)
            {
                var top = Top;
                if (top == null)
                    return "(no screen)" + Environment.NewLine;
                var text = new StringBuilder(top.Label).AppendLine();
                top.Content?.Find(v =>
                {
                    text.Append("  ").AppendLine(v.Describe());
                    return false;
                });
                return text.ToString();
            }
        }

        internal static void Launch(Intent intent)
        {
            lock (Ui)
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                Top?.Pause();
                stack.Add(activity);
                activity.Create();
                Focus(activity);
            }
        }

        internal static void Close(Activity activity)
        {
            lock (Ui)
            {
                if (activity.Finished)
                    return;
                bool wasTop = activity == Top;
                // The closing activity is paused and destroyed before the one below it resumes,
                // where Android resumes the one below first and destroys the closing one after.
                activity.Destroy();
                stack.Remove(activity);
                if (wasTop && Top != null)
                {
                    var below = Top;
                    below.Resume();
                    Focus(below);
                }
            }
        }

        static void Focus(Activity activity)
        {
            if (activity != Top)
                return;
            activity.OnWindowFocusChanged(true);
            if (announced != activity)
            {
                announced = activity;
                TopChanged?.Invoke();
            }
        }

        static View Find(string id)
        {
            return Top?.Content?.Find(v => v.IdName == id) ?? throw new ArgumentException("no view " + id + " on this screen");
        }
    }
}
