// Stand-in for Mono.Android: Android.App activities, the application and the manifest attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    /// <summary>The activity's manifest entry, which the device reads as Android reads AndroidManifest.xml.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }

        public bool ClearTaskOnLaunch { get; set; }

        public bool FinishOnTaskLaunch { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }

    /// <summary>
    /// A screen. The device creates it, calls its lifecycle on the UI thread and keeps it on its back
    /// stack; the activity asks the device to start others and to finish it.
    /// </summary>
    public class Activity : ContextThemeWrapper
    {
        public Intent Intent { get; set; }

        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        public bool IsFinishing { get; private set; }

        internal View Content { get; private set; }

        internal Result ResultCode { get; private set; }

        internal Intent ResultData { get; private set; }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content?.FindViewById<T>(id);
        }

        public View FindViewById(int id)
        {
            return Content?.FindViewById(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                action();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(action);
            }
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            Host.Current.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode, Intent data = null)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                Host.Current.Finish(this);
            }
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>The base tracks the back key, and its release goes to OnBackPressed.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                e.IsTracking = true;
                return true;
            }
            return false;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        public virtual void OnLowMemory()
        {
        }

        public Window Window { get; } = new Window();

        /// <summary>The fragments shown over the activity, by tag.</summary>
        internal Dictionary<string, Fragment> Fragments { get; } = new Dictionary<string, Fragment>();

        public IWindowManager WindowManager
        {
            get { return new WindowManagerImpl(); }
        }

        public View CurrentFocus
        {
            get { return null; }
        }

        public bool MoveTaskToBack(bool nonRoot)
        {
            Host.Current.MoveToBack();
            return true;
        }

        public FragmentManager FragmentManager
        {
            get { return new FragmentManager(this); }
        }

        public virtual void OnDetachedFromWindow()
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public void RunOnUiThread(Java.Lang.IRunnable action)
        {
            RunOnUiThread(action.Run);
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>A key pressed and released on the device.</summary>
        internal void Key(Keycode code)
        {
            var e = new KeyEvent(KeyEventActions.Down, code);
            OnKeyDown(code, e);
            if (code == Keycode.Back && e.IsTracking)
            {
                OnBackPressed();
            }
        }

        internal void Create(Bundle state)
        {
            OnCreate(state);
        }

        internal void Restart()
        {
            OnRestart();
        }

        internal void Start()
        {
            OnStart();
        }

        internal void Resume()
        {
            OnResume();
        }

        internal void Pause()
        {
            OnPause();
        }

        internal void Stop()
        {
            OnStop();
        }

        internal void Destroy()
        {
            OnDestroy();
        }

        internal void NewIntent(Intent intent)
        {
            OnNewIntent(intent);
        }

        internal void ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }
}
