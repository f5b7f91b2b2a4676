// Stand-in for Mono.Android's Android.App: activities and their lifecycle, driven by Phone.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class ActionBar
    {
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }
    }

    public class Activity : Context
    {
        internal View Content;
        internal bool Finished;
        bool resumed;

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();

        internal string Label => GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? GetType().Name;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnWindowFocusChanged(bool hasFocus)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            // Always true and changes nothing here, where Android applies the feature to the
            // window.
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            Content = View.Inflate(this, layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Content?.Find(v => v.Id == id);
        }

        public void RunOnUiThread(Action action)
        {
            // Runs the action at once on the calling thread under the UI lock, where Android posts
            // it to the UI thread's queue unless the caller is already on that thread.
            lock (Phone.Ui)
                action();
        }

        public void Finish()
        {
            Phone.Close(this);
        }

        internal void Create()
        {
            OnCreate(null);
            Resume();
        }

        internal void Resume()
        {
            resumed = true;
            OnResume();
            Content?.Draw();
        }

        internal void Pause()
        {
            if (resumed)
                OnPause();
            resumed = false;
        }

        internal void Destroy()
        {
            Pause();
            Finished = true;
            OnDestroy();
        }
    }
}
