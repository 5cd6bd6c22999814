/*
 * Keeps the stopwatch state as JSON in a versioned folder under the user's application data
 * folder, held in one static Instance. Load fills Instance once from the file, or with a fresh
 * object when the folder or file is missing or the JSON yields null, and clears both cached
 * reference properties. Save writes Instance back, replacing the file. Once activeUrl is set,
 * locateUserInData finds or creates the UrlSave for that url, then the StoredUser for the current
 * user id inside it. UrlSave, StoredUser and StopWatchSettings hold the nested data, with defaults
 * set in their constructors.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace Telrino.OnTime.Stopwatch {

    class StopWatchSave {

        // Json serializer.

        public List<UrlSave> SavedUrls { get; set; }
        /// <summary>
        /// Key matched against UrlSave.Url in findUrlReference; when it is null or empty, that
        /// lookup does nothing.
        /// </summary>
        public string activeUrl { get; set; }

        // Globally relevant to this instance.
        public UrlSave activeUrlReference { get; set; }
        public int activeUser { get; set; }
        /// <summary>
        /// Both reference properties are serialized, but Load nulls them so they are resolved again
        /// from SavedUrls and point at the list entries themselves, not at separately deserialized
        /// copies.
        /// </summary>
        public StoredUser activeUserReference { get; set; }
        
        public StopWatchSettings settings { get; set;}

        // Singleton parent.
        public static StopWatchSave Instance { get; set; }
        /// <summary>
        /// Combined path is ApplicationData\Telrino\BraveLor\16.4\BraveLor.config, so each
        /// versionNumber reads and writes its own file.
        /// </summary>
        public static string saveFilePath = "Telrino\\BraveLor";
        public static string versionNumber = "16.4";
        public static string fileName = "BraveLor.config";

        public StopWatchSave() {
            SavedUrls = new List<UrlSave>();
            settings = new StopWatchSettings();
        }

        // Recover save file and repopulate singleton instance.
        public static void Load() {
            // Because of this early return, a second call keeps the in-memory state instead of
            // rereading the file.
            if (Instance != null) {
                return; // Prevent reloading from global startup
            }
            try {
                using (FileStream fs = new FileStream(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + saveFilePath + "\\" + versionNumber + "\\" + fileName, FileMode.Open))
                using (StreamReader sr = new StreamReader(fs)) {
                    string json = sr.ReadToEnd();
                    JsonReader jsonread = new JsonTextReader(new StringReader(json));
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    // Every deserialization error is marked handled, so a bad member is skipped
                    // and keeps its constructor default instead of throwing.
                    settings.Error = (obj, err) => {
                        err.ErrorContext.Handled = true;
                    };
                    JsonSerializer jsonSerializer = JsonSerializer.Create(settings);
                    Instance = jsonSerializer.Deserialize<StopWatchSave>(jsonread);

                    if (Instance != null) {
                       // Wipe outdated reference objects.
                        if (Instance.activeUserReference != null) {
                            Instance.activeUserReference = null;
                        }
                        if (Instance.activeUrlReference != null) {
                            Instance.activeUrlReference = null;
                        }
                    } else {
                        // An empty file deserializes to null, which lands here.
                        createNewInstance();
                    }
                }
            }
            catch(DirectoryNotFoundException)
            {
                // Only a missing folder or file falls back to a new instance; other IO errors,
                // such as denied access, reach the caller.
                createNewInstance();
            }
            catch(FileNotFoundException)
            {
                createNewInstance();
            }
        }

        // Start a config file from scratch.
        public static void createNewInstance() {
            Instance = new StopWatchSave();
        }

        // Save singleton state to a file.
        public static void Save() {
            if (Instance != null) {
                try {
                    // CreateDirectory builds the whole folder chain and does nothing when it
                    // already exists, so the first save also works.
                    Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +"\\"+ saveFilePath + "\\" + versionNumber );
                    // FileMode.Create truncates any existing file, so the file holds only the
                    // latest serialization.
                    using (FileStream fs = new FileStream(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + saveFilePath + "\\" + versionNumber + "\\" + fileName, FileMode.Create))
                        {
                            JsonSerializer serializer = new JsonSerializer();
                            StringWriter sw = new StringWriter();
                            serializer.Serialize(sw, Instance);
                            using (StreamWriter w = new StreamWriter(fs)) {
                                w.Write(sw.ToString());
                                w.Close();
                            }
                        }
                }
                catch (Exception){
                    // Likely its because an installed version has permissions issues writing to the current directory.
                }
            }
        }

        // Find the appropriate user and url
        public void locateUserInData() {
            // locate activeUrl
            findUrlReference();
            // locate activeUser
            findUserReference();
        }

        public void findUserReference() {
            // activeUrlReference must already be set before this runs, and findUrlReference sets
            // it only for a non-empty activeUrl.
            activeUser = OnTimeHandler.user.data.id;
            foreach (StoredUser su in activeUrlReference.Users) {
                // The null test keeps the first match when ids repeat, and it also means an
                // already set reference is never replaced, so a different user is picked up only
                // after activeUserReference is cleared.
                if (su.id == activeUser && activeUserReference == null) {
                    activeUserReference = su;
                }
            }

            // With no match, a new StoredUser with default values is added to the url entry, so it
            // is written on the next Save.
            if (activeUserReference == null) {
                activeUserReference = new StoredUser();
                activeUserReference.id = activeUser;
                activeUrlReference.Users.Add(activeUserReference);
            }
        }
        public void findUrlReference() {
            if (String.IsNullOrEmpty(activeUrl)) {
                return;
            }
            foreach (UrlSave urlSaver in SavedUrls) {
                // Plain case-sensitive Equals, so for example a url differing only in letter case
                // gets its own entry.
                if (urlSaver.Url.Equals(activeUrl) && activeUrlReference==null) {
                    activeUrlReference = urlSaver;
                }
            }

            if (activeUrlReference == null) {
                activeUrlReference = new UrlSave();
                activeUrlReference.Url = activeUrl;
                SavedUrls.Add(activeUrlReference);
            }
        }
    }
    class UrlSave {
        public string Url { get; set; }
        public List<StoredUser> Users { get; set; }

        public UrlSave() {
            Url = "";
            Users= new List<StoredUser>();
        }
    }

    class StoredUser {
        public int id { get; set; }
        public List<TimerItem> TimerItems { get; set; }

        public int TimeUnitTypeId { get; set; }
        public RoundingType Rounding { get; set; }
        public double RoundingInterval { get; set; }
        public int SelectedProjectIndex { get; set; }
        public int SelectedItemTypeIndex { get; set; }
        public int SelectedAssignedToIndex { get; set; }
        public string SearchText { get; set; }

        /// <summary>
        /// These values apply to a new user and to any member absent from, or rejected in, the
        /// loaded JSON.
        /// </summary>
        public StoredUser() {
            TimerItems = new List<TimerItem>();
            Rounding = RoundingType.None;
            RoundingInterval = .25;
            TimeUnitTypeId = 2;
            SelectedAssignedToIndex = 1; // Set to Me
        }
    }

    class StopWatchSettings {
        public List<int> FrmMainColWidths { get; set; }
        public bool AllowConcurrentTimers { get; set; }
        public bool ShowConcurrentTimersWarning { get; set; }

        public Size FrmSearchSize { get; set; }
        public List<int> FrmSearchColWidths { get; set; }

        public Size FrmMainSize { get; set; }
        public Point FrmMainLocation { get; set; }

        public bool FrmMainShowDetails { get; set; }

        public bool FrmSubmitRemaining { get; set; }
        public bool FrmSubmitTimerLog { get; set; }

        /// <summary>
        /// Sizes and location start as Empty until a value is stored; the boolean flags start true,
        /// except AllowConcurrentTimers, which stays false.
        /// </summary>
        public StopWatchSettings() {
            FrmMainColWidths = new List<int>();
            FrmSearchColWidths = new List<int>();
            FrmSearchSize = Size.Empty;
            FrmMainSize = Size.Empty;
            FrmMainLocation = Point.Empty;
            FrmMainShowDetails = true;
            FrmSubmitTimerLog = true;
            ShowConcurrentTimersWarning = true;
            FrmSubmitRemaining = true;
        }
    }
}
