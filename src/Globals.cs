/*
 * Holds process-wide settings as static members: database connection parameters, a year and a
 * location, and options for the flow and the data feed. Each property guards its single get or set
 * with one shared lock, while the remaining public fields are plain statics with no lock.
 * ReadPreferences loads every value from settings.ini and creates that file from the current
 * values when it is missing. WritePreferences saves the same values back under the same sections
 * and keys. Until ReadPreferences runs, every member keeps its initializer value.
 */
using BLSoft;
using System.IO;
using System.Windows.Forms;

namespace dummyReader {
    public class Globals {

        //MySQL connection parameters and superticker database name
        #region "MySQL"
        // This object locks the global properties while you get or set them.
        private static readonly object locker = new object();

        private static string _MySQLServer = "localhost";
        public static string MySQLServer {
            get {
                // Lock this block by this thread only.
                lock (locker) {
                    return _MySQLServer;
                }
            }
            set {
                lock (locker) {
                    _MySQLServer = value;
                }
            }
        }

        private static string _MySQLUserid = "Updater";
        public static string MySQLUserid {
            get {
                lock (locker) {
                    return _MySQLUserid;
                }
            }
            set {
                lock (locker) {
                    _MySQLUserid = value;
                }
            }
        }

        private static string _MySQLPassword = "YOUR_PASSWORD";
        public static string MySQLPassword {
            get {
                lock (locker) {
                    return _MySQLPassword;
                }
            }
            set {
                lock (locker) {
                    _MySQLPassword = value;
                }
            }
        }
        private static string _DatabaseName = "superticker";
        public static string DatabaseName {
            get {
                lock (locker) {
                    return _DatabaseName;
                }
            }
            set {
                lock (locker) {
                    _DatabaseName = value;
                }
            }
        }
        private static int _MySQLPort = 3306;
        public static int MySQLPort {
            get {
                lock (locker) {
                    return _MySQLPort;
                }
            }
            set {
                lock (locker) {
                    _MySQLPort = value;
                }
            }
        }
        #endregion
        private static int _year = 2022;
        public static int year {
            get {
                lock (locker) {
                    return _year;
                }
            }
            set {
                lock (locker) {
                    _year = value;
                }
            }
        }
        private static string _location = "Beijing";
        public static string location {
            get {
                lock (locker) {
                    return _location;
                }
            }
            set {
                lock (locker) {
                    _location = value;
                }
            }
        }

        /// <summary>
        /// These fields are read and written directly, without the locker.
        /// </summary>
        public static string flowURL = "localhost/chameleon";
        public static string contentGroup = "Global";
        public static bool enabled = true;
        public static int clockInterval = 10;
        /// <summary>
        /// CommonAppDataPath ends in the product version folder, and CreateDirectory makes sure
        /// that folder exists. Taking Parent drops the version folder, so the settings file stays
        /// in the same place across versions.
        /// </summary>
        public static string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;
        /// <summary>
        /// Static initializers run in text order, so this must stay below dataDir. If it came
        /// first, dataDir would still be null and the path would be just "\settings.ini".
        /// </summary>
        static string settingsINI = dataDir + @"\settings.ini";


        public static void ReadPreferences() {
            // A missing file is seeded with the values already in memory, which on first run are
            // the initializers above. Nothing is read back after that.
            if (!File.Exists(settingsINI)) {
                WritePreferences();
                return;
            }
            var iniFile = new IniFile(settingsINI);
            // Each read passes the member's current value as the third argument. For a key that
            // holds nothing, that value is what the fallback gets.
            MySQLServer = iniFile.ReadValue("MySQL", "Server", MySQLServer);
            MySQLUserid = iniFile.ReadValue("MySQL", "Userid", MySQLUserid);
            MySQLPassword = iniFile.ReadValue("MySQL", "Password", MySQLPassword);
            // Port, Read Interval, Enabled and Year pick the int or bool overload from the type of
            // that third argument.
            MySQLPort = iniFile.ReadValue("MySQL", "Port", MySQLPort);
            DatabaseName = iniFile.ReadValue("MySQL", "Database", DatabaseName);
            flowURL = iniFile.ReadValue("Flow", "URL", flowURL);
            contentGroup = iniFile.ReadValue("Flow", "Content Group", contentGroup);
            clockInterval = iniFile.ReadValue("Datafeed", "Read Interval", clockInterval);
            enabled = iniFile.ReadValue("Datafeed", "Enabled", enabled);
            year = iniFile.ReadValue("Datafeed", "Year", year);
            location = iniFile.ReadValue("Datafeed", "Location", location);
        }

        /// <summary>
        /// The section and key names here must match those in ReadPreferences exactly, or a saved
        /// value will never be read back.
        /// </summary>
        public static void WritePreferences() {
            var iniFile = new IniFile(settingsINI);
            iniFile.WriteValue("MySQL", "Server", MySQLServer);
            iniFile.WriteValue("MySQL", "Userid", MySQLUserid);
            iniFile.WriteValue("MySQL", "Password", MySQLPassword);
            iniFile.WriteValue("MySQL", "Port", MySQLPort);
            iniFile.WriteValue("MySQL", "Database", DatabaseName);
            iniFile.WriteValue("Flow", "URL", flowURL);
            iniFile.WriteValue("Flow", "Content Group", contentGroup);
            iniFile.WriteValue("Datafeed", "Read Interval", clockInterval);
            iniFile.WriteValue("Datafeed", "Enabled", enabled);
            iniFile.WriteValue("Datafeed", "Year", year);
            iniFile.WriteValue("Datafeed", "Location", location);
        }

    }
}
