// Stand-in for Mono.Android: Android.Media player and audio manager (no sound: what is played is recorded).
using System;
using Android.Content.Res;
using Android.OS;
using StandIn;

namespace Android.Media
{
    public enum Stream
    {
        Music = 3,
    }

    public enum AudioFocus
    {
        Gain = 1,
        Loss = -1,
        LossTransient = -2,
        LossTransientCanDuck = -3,
    }

    public enum AudioFocusRequest
    {
        Granted = 1,
    }

    public enum MediaError
    {
        Unknown = 1,
    }

    /// <summary>A player of one clip: prepared on the main looper, its playing recorded for the device.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        string source;
        IOnPreparedListener prepared;

        public bool IsPlaying { get; private set; }

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            source = fd.Path;
        }

        public void SetOnCompletionListener(IOnCompletionListener listener)
        {
        }

        public void SetOnErrorListener(IOnErrorListener listener)
        {
        }

        public void SetOnPreparedListener(IOnPreparedListener listener)
        {
            prepared = listener;
        }

        public void PrepareAsync()
        {
            if (source == null)
            {
                throw new Java.Lang.IllegalStateException("PrepareAsync called in state 1");
            }
            new Handler(Looper.MainLooper).Post(() => prepared?.OnPrepared(this));
        }

        public void Start()
        {
            IsPlaying = true;
            Host.Current.Record("sound", "playing " + source);
        }

        public void Pause()
        {
            IsPlaying = false;
        }

        public void Stop()
        {
            if (IsPlaying)
            {
                Host.Current.Record("sound", "stopped " + source);
            }
            IsPlaying = false;
        }

        public void Release()
        {
            IsPlaying = false;
        }

        public void SetVolume(float left, float right)
        {
        }

        public interface IOnCompletionListener
        {
            void OnCompletion(MediaPlayer mp);
        }

        public interface IOnErrorListener
        {
            bool OnError(MediaPlayer mp, MediaError what, int extra);
        }

        public interface IOnPreparedListener
        {
            void OnPrepared(MediaPlayer mp);
        }
    }

    /// <summary>The device's volume: kept per stream, 15 steps.</summary>
    public class AudioManager : Java.Lang.Object
    {
        static int music = 10;

        public int GetStreamVolume(Stream stream)
        {
            return music;
        }

        public int GetStreamMaxVolume(Stream stream)
        {
            return 15;
        }

        public void SetStreamVolume(Stream stream, int index, int flags)
        {
            music = index;
        }

        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener listener, Stream stream, AudioFocus duration)
        {
            return AudioFocusRequest.Granted;
        }

        public void UnregisterMediaButtonEventReceiver(Content.ComponentName receiver)
        {
        }

        public interface IOnAudioFocusChangeListener
        {
            void OnAudioFocusChange(AudioFocus focusChange);
        }
    }
}
