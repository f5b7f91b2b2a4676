// Stand-in for Mono.Android's Android.Media: the speaker prints the name of each sound it plays.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.Res;

namespace Android.Media
{
    public enum Stream
    {
        Music = 3
    }

    public class SoundPool
    {
        readonly List<string> sounds = new List<string>();

        public SoundPool(int maxStreams, Stream streamType, int srcQuality)
        {
        }

        /// <summary>Returns the new sound's id, counted from 1.</summary>
        public int Load(Context context, int resId, int priority)
        {
            sounds.Add(Path.GetFileNameWithoutExtension(Resources.File("raw", "Raw", resId)));
            return sounds.Count;
        }

        /// <summary>Returns 0 and plays nothing for a sound the pool does not hold, as once released.</summary>
        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            if (soundID > sounds.Count)
                return 0;
            Console.WriteLine("sound: " + sounds[soundID - 1]);
            return soundID;
        }

        /// <summary>Unloads every sound.</summary>
        public void Release()
        {
            sounds.Clear();
        }
    }

    /// <summary>The music stream stands at its maximum.</summary>
    public class AudioManager : Java.Lang.Object
    {
        const int MaxVolume = 15;

        public int GetStreamVolume(Stream streamType)
        {
            return MaxVolume;
        }

        public int GetStreamMaxVolume(Stream streamType)
        {
            return MaxVolume;
        }
    }
}
