/*
 * Stores game settings and counters in the app's private shared-preferences file named
 * "SpeeDDrums" and exposes each one as a static property. Each getter or setter calls a typed load
 * or save helper, and every helper opens that same file through Application.Context, so no setup
 * call is needed first and the values survive restarts. EnableMusic is kept only in memory for the
 * running process.
 */
using Android.App;
using Android.Content;
using System.Text;

namespace SpeedDrums { 
    public static class UserSettings
    {   
        private static Context _context = null;
        public static bool EnableMusic { get; set; }

        public static Context Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
            }
        }

        /// <summary>
        /// Backed by the "SoundFX" key, which reads as false until a value has been saved.
        /// </summary>
        public static bool DisableSoundFX
        {
            get
            {
                return LoadBoolSetting("SoundFX");
            }
            set
            {
                SaveBoolSetting("SoundFX", value);
            }
        }

        /// <summary>
        /// Starts at 0 on a fresh install because LoadIntSetting returns 0 for a missing key. An
        /// increment is a read and then a write, so 4 becomes 5.
        /// </summary>
        public static int TotalGamesPlayed
        {
            get
            {
                return LoadIntSetting("TotalGamesPlayed");
            }
            set
            {
                SaveIntSetting("TotalGamesPlayed", value);
            }
        }

        public static int HighestLevel
        {
            get
            {
                return LoadIntSetting("HighestLevel");
            }
            set
            {
                SaveIntSetting("HighestLevel", value);
            }
        }
        
        /// <summary>
        /// Returns an empty string when the key has never been written.
        /// </summary>
        private static string LoadStringSetting(string propName)
        {

            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);
            return appPrefs.GetString(propName, "");
        }

        private static bool LoadBoolSetting(string propName)
        {
            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);
            return appPrefs.GetBoolean(propName, false);
        }

        private static int LoadIntSetting(string propName)
        {
            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);
            return appPrefs.GetInt(propName, 0);
        }

        private static void SaveStringSetting(string propName, string propValue)
        {
            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);

            // Changes go into an editor and reach the file only when Commit runs, which writes
            // synchronously on the calling thread.
            var par = appPrefs.Edit();
            par.PutString(propName, propValue);
            par.Commit();
        }

        private static void SaveBoolSetting(string propName, bool propValue)
        {
            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);
            var par = appPrefs.Edit();
            par.PutBoolean(propName, propValue);
            par.Commit();
        }

        /// <summary>
        /// Each save opens the preferences again and commits a single key, so setting two
        /// properties in turn causes two separate disk writes.
        /// </summary>
        private static void SaveIntSetting(string propName, int propValue)
        {
            var appPrefs = Application.Context.GetSharedPreferences(
                    "SpeeDDrums",
                    FileCreationMode.Private);
            var par = appPrefs.Edit();
            par.PutInt(propName, propValue);
            par.Commit();
        }
    }
 
    
}
