/*
 * Holds user settings in a string-keyed dictionary that locks on itself. Load fills the dictionary
 * from a JSON file, Save writes it back, and typed accessors fall back to a given default. The
 * file path is the YES_PROFILE environment variable when it is set, otherwise profile.json in a
 * YES folder under the roaming application data folder. Each watch list is kept as one
 * comma-joined string under a key built from its number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using YES.Data;

namespace YES
{
    /// <summary>The user's settings, kept in one file in the user's profile folder: read at start, written at exit.</summary>
    public static class Profile
    {
        public class ProfileData : Dictionary<string, object>
        {
            /// <summary>A missing key reads as null.</summary>
            public new object this[string key]
            {
                // This locks on the dictionary itself, as Save does, so a read or write never
                // lands in the middle of a save. Being new, the indexer only applies when it is
                // called through ProfileData.
                get { lock (this) return TryGetValue(key, out var value) ? value : null; }
                set { lock (this) base[key] = value; }
            }
        }

        public static ProfileData Data { get; private set; } = new ProfileData();

        /// <summary>The security a window shows first: the market's first.</summary>
        public static SECItem Current => MarketData.Instance.Items.FirstOrDefault();

        public static string FilePath => Environment.GetEnvironmentVariable("YES_PROFILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "YES", "profile.json");

        /// <summary>
        /// A missing key or a value of another type gives empty. An integer read back from the JSON
        /// file is a long, so Get with an int default returns that default.
        /// </summary>
        public static T Get<T>(string key, T empty) => Data[key] is T value ? value : empty;

        public static void Set<T>(string key, T value) => Data[key] = value;

        /// <summary>
        /// Both flags read as false until something sets them.
        /// </summary>
        public static bool IsETTV { get => Get("IsETTV", false); set => Set("IsETTV", value); }

        public static bool IsAgentOn { get => Get("IsAgentOn", false); set => Set("IsAgentOn", value); }

        /// <summary>The activities already shown, "Function|Date;…".</summary>
        public static string ActivesString { get => Get("ActivesString", string.Empty); set => Set("ActivesString", value); }

        /// <summary>The symbols of each watch list (自選股), by list number.</summary>
        public static PortfolioList Portfolio { get; } = new PortfolioList();

        public class PortfolioList
        {
            public string[] this[int index]
            {
                // List 3 lives under ";UserSelect;3". An unset list gives an empty array, and
                // "2330,,2317" gives two symbols because empty entries are dropped.
                get => Get(";UserSelect;" + index, string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                set => Set(";UserSelect;" + index, string.Join(",", value));
            }
        }

        public static void Load()
        {
            // Data is replaced before reading, so keys absent from the file are gone after a
            // reload, and a missing file leaves the settings empty.
            Data = new ProfileData();
            if (File.Exists(FilePath))
                foreach (var pair in JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)))
                    Data[pair.Key] = pair.Value;
        }

        public static void Save()
        {
            // Creates the YES folder when it is missing and does nothing when it exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // Holds the same lock as the indexer while copying and writing, so no Set slips in
            // mid-save.
            lock (Data) File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data.ToDictionary(p => p.Key, p => p.Value), Formatting.Indented));
        }
    }
}
