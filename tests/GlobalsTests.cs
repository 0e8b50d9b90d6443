/*
 * Checks that Globals' preference loading and saving round-trip through settings.ini in
 * Globals.dataDir. The first test removes the file so that a load must create it with every key.
 * It then shows that a reload replaces an in-memory change with the file's value. The second
 * writes a partial file by hand and expects keys it holds to win, while absent or unparseable ones
 * leave the values set before the load. The third saves chosen values, scrambles them, and expects
 * a load to restore each one.
 */
using System.IO;
using Xunit;

namespace dummyReader {
    // Globals is static, so these run in one class, one after another, on the program's own file.
    public class GlobalsTests {
        static readonly string settingsINI = Globals.dataDir + @"\settings.ini";

        [Fact]
        public void FirstLoadWritesEveryKeyAndLaterLoadsReadThemBack() {
            File.Delete(settingsINI);
            var year = Globals.year;
            Globals.ReadPreferences();
            var text = File.ReadAllText(settingsINI);
            foreach (var key in new[] { "Server", "Userid", "Password", "Port", "Database", "URL", "Content Group",
                                        "Read Interval", "Enabled", "Year", "Location" }) {
                // (?m) lets ^ match at each line start, so every key must begin its own line
                // followed by " =", as in "Year = ...".
                Assert.Matches("(?m)^" + key + " =", text);
            }
            Globals.year = year + 1;
            Globals.ReadPreferences();
            Assert.Equal(year, Globals.year);
        }

        [Fact]
        public void LoadReadsEditedKeysAndKeepsMissingOrUnreadableOnes() {
            // There is no Flow section and no Location key, and "many" won't parse as an int, so
            // the port, flow URL and location must keep the values set just below.
            File.WriteAllText(settingsINI, "[MySQL]\nServer = db.example\nPort = many\n[Datafeed]\nEnabled = false\nYear = 2031\n");
            Globals.MySQLPort = 3307;
            Globals.flowURL = "flow.example";
            Globals.location = "Oslo";
            Globals.enabled = true;
            Globals.ReadPreferences();
            Assert.Equal("db.example", Globals.MySQLServer);
            Assert.Equal(2031, Globals.year);
            Assert.False(Globals.enabled);
            Assert.Equal(3307, Globals.MySQLPort);
            Assert.Equal("flow.example", Globals.flowURL);
            Assert.Equal("Oslo", Globals.location);
        }

        [Fact]
        public void SavedPreferencesReadBackUnchanged() {
            File.Delete(settingsINI);
            Globals.MySQLServer = "db"; Globals.MySQLUserid = "user"; Globals.MySQLPassword = "secret";
            Globals.MySQLPort = 3310; Globals.DatabaseName = "ticks"; Globals.flowURL = "flow/url";
            Globals.contentGroup = "Group"; Globals.clockInterval = 5; Globals.enabled = false;
            Globals.year = 2030; Globals.location = "Lima";
            Globals.WritePreferences();
            // Every field gets a value unlike the saved one, so each match below can only come
            // from the file.
            Globals.MySQLServer = Globals.MySQLUserid = Globals.MySQLPassword = Globals.DatabaseName = "x";
            Globals.flowURL = Globals.contentGroup = Globals.location = "x";
            Globals.MySQLPort = Globals.clockInterval = Globals.year = 0;
            Globals.enabled = true;
            Globals.ReadPreferences();
            Assert.Equal(new object[] { "db", "user", "secret", 3310, "ticks", "flow/url", "Group", 5, false, 2030, "Lima" },
                new object[] { Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.MySQLPort,
                    Globals.DatabaseName, Globals.flowURL, Globals.contentGroup, Globals.clockInterval, Globals.enabled,
                    Globals.year, Globals.location });
        }
    }
}
