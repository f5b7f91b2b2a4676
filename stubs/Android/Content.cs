// Stand-in for Mono.Android's Android.Content: contexts, intents, resources and shared preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Media;
using Android.OS;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    public class Context
    {
        public const string AudioService = "audio";

        internal Context()
        {
        }

        public Resources Resources => Resources.App;

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // Ignores mode, builds a new object on every call and reads the file afresh on each
            // get, where Android hands back one cached instance per name.
            return new SharedPreferences(name);
        }

        public void StartActivity(Intent intent)
        {
            // Creates, resumes and focuses the new activity before returning, where Android's
            // StartActivity returns at once and starts the activity later on the UI thread.
            Phone.Launch(intent);
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Any name but audio gives null here, where Android offers many more services.
            return name == AudioService ? new AudioManager() : null;
        }
    }

    public class Intent
    {
        internal readonly Type Component;

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>Null until an extra is put.</summary>
        public Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            (Extras ??= new Bundle()).Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            (Extras ??= new Bundle()).Values[name] = value;
            return this;
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    /// <summary>
    /// One XML file per name, in the form Android writes, under $ANDROID_DATA (else
    /// ~/.local/share)/package/shared_prefs; read on each get, written on Commit.
    /// </summary>
    sealed class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object fileLock = new object();
        readonly string file;
        readonly Dictionary<string, XElement> edits = new Dictionary<string, XElement>();

        internal SharedPreferences(string name)
        {
            string data = Environment.GetEnvironmentVariable("ANDROID_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
            file = Path.Combine(data, Resources.Package, "shared_prefs", name + ".xml");
        }

        XElement Load()
        {
            lock (fileLock)
                return File.Exists(file) ? XElement.Load(file) : new XElement("map");
        }

        XElement Entry(string key)
        {
            return Load().Elements().FirstOrDefault(e => (string)e.Attribute("name") == key);
        }

        public string GetString(string key, string defValue) => Entry(key)?.Value ?? defValue;
        public bool GetBoolean(string key, bool defValue) => (bool?)Entry(key)?.Attribute("value") ?? defValue;
        public int GetInt(string key, int defValue) => (int?)Entry(key)?.Attribute("value") ?? defValue;

        public ISharedPreferencesEditor Edit()
        {
            // Gives back this same object, so puts from every editor share one pending set, where
            // Android returns a fresh editor on each call.
            return this;
        }

        ISharedPreferencesEditor Put(string type, string key, object value, bool asText = false)
        {
            edits[key] = asText
                ? new XElement(type, new XAttribute("name", key), value)
                : new XElement(type, new XAttribute("name", key), new XAttribute("value", value));
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value) => Put("string", key, value, true);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put("boolean", key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put("int", key, value);

        public bool Commit()
        {
            lock (fileLock)
            {
                var map = Load();
                map.Elements().Where(e => edits.ContainsKey((string)e.Attribute("name"))).Remove();
                map.Add(edits.Values);
                edits.Clear();
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n" + map + "\n");
                // Always true here, and a failed write throws, where Android's Commit gives false.
                return true;
            }
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Reads the app's resources as the build copies them beside the program: the names come from
    /// the app's Resource class, the files from Resources/ and Properties/AndroidManifest.xml.
    /// </summary>
    public class Resources
    {
        internal static readonly Resources App = new Resources();
        internal static Type Designer;

        internal static readonly string Package =
            (string)XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Attribute("package");

        public string GetString(int id)
        {
            string name = Name("String", id);
            return XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "Strings.xml"))
                .Elements("string").First(e => (string)e.Attribute("name") == name).Value;
        }

        internal static string Name(string kind, int id)
        {
            return Designer.GetNestedType(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name
                ?? throw new KeyNotFoundException("no " + kind + " resource " + id);
        }

        internal static int Id(string kind, string name)
        {
            return (int)(Designer.GetNestedType(kind).GetField(name)?.GetRawConstantValue()
                ?? throw new KeyNotFoundException("Resource." + kind + " has no " + name));
        }

        /// <summary>The path of a resource's file under Resources/folder, whatever its extension.</summary>
        internal static string File(string folder, string kind, int id)
        {
            string name = Name(kind, id);
            var dir = new DirectoryInfo(Path.Combine(AppContext.BaseDirectory, "Resources", folder));
            var found = dir.Exists ? dir.GetFiles(name + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f.Name) == name) : null;
            return found?.FullName ?? throw new FileNotFoundException("no file for " + folder + "/" + name);
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
