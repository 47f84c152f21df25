using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RMP_Utils
{
    public class Settings
    {
        /// <summary>
        /// Settings live in a per-user roaming folder, so each Windows user has their own file.
        /// </summary>
        public static string userAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ResizeMyPhotos");

        public static Settings GetSettingsFromDefaultPath()
        {
            return new Settings(Path.Combine(userAppDataPath, "settings.xml"));
        }

        public string DefaultResizeProfile { get; set; }
        public string Language { get; set; }
        public string FileName { get; set; }
        public string DefaultMode { get; set; }
        public NullableView DefaultView { get; set; }
        public List<ResizeProfileEntry> ProfileFiles { get; set; }
        public List<string> DisabledPlugins { get; set; }
        public bool AutoCheckUpdates { get; set; }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves every list null.
        /// </summary>
        public Settings() { }

        public Settings(string fileName)
        {
            this.FileName = fileName;
            // Set before loading so ProfileFiles is non-null when no file exists; a loaded file
            // may still replace it with null.
            this.ProfileFiles = new List<ResizeProfileEntry>();
            if (File.Exists(fileName))
            {
                Settings loadedSettings = Settings.DeSerializeFromFile(fileName);
                this.DefaultView = loadedSettings.DefaultView;
                this.DefaultResizeProfile = loadedSettings.DefaultResizeProfile;
                this.Language = loadedSettings.Language;
                this.DefaultMode = loadedSettings.DefaultMode;
                this.ProfileFiles = loadedSettings.ProfileFiles;
                this.AutoCheckUpdates = loadedSettings.AutoCheckUpdates;
                this.DisabledPlugins = loadedSettings.DisabledPlugins;

                // If DisabledPlugins is null that means it's a new settings object
                // and we only ever disabled WatermarkPlugin
                XmlDocument doc = new XmlDocument();
                // Null resolver stops the document from fetching external DTDs or entities while
                // loading.
                doc.XmlResolver = null;
                doc.Load(fileName);
                if (doc.GetElementsByTagName("DisabledPlugins").Count == 0)
                    this.DisabledPlugins = new List<string>() { "WatermarkPlugin" };
            }
            else
            {
                // With no settings file, WatermarkPlugin starts disabled.
                this.DisabledPlugins = new List<string>() { "WatermarkPlugin" };
            }
        }

        public void SerializeToFile()
        {
            // The folder may not exist on first save; StreamWriter would fail without it.
            if (!Directory.Exists(Path.GetDirectoryName(FileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));

            var ser = new XmlSerializer(typeof(Settings));
            // StreamWriter overwrites any existing file.
            using (TextWriter writer = new StreamWriter(FileName))
            {
                ser.Serialize(writer, this);
            }
        }

        public static Settings DeSerializeFromFile(string fileName)
        {
            var ser = new XmlSerializer(typeof(Settings));
            using (TextReader reader = new StreamReader(fileName))
            {
                return (Settings)ser.Deserialize(reader);
            }
        }

        /// <summary>
        /// Returns the first entry with an exact, case-sensitive name match, or null when none
        /// matches.
        /// </summary>
        public ResizeProfileEntry FindResizeProfileByName(string name)
        {
            foreach (var cur in ProfileFiles)
                if (cur.Name == name)
                    return cur;
            return null;
        }
    }
}
