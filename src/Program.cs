using System;

namespace dummyReader {
    static class Program {
        static void Main() {
            // Loads settings.ini, writing the defaults on first run, and shows what the program runs with.
            Globals.ReadPreferences();
            Console.WriteLine("Settings in " + Globals.dataDir);
            Console.WriteLine($"MySQL: server {Globals.MySQLServer}, port {Globals.MySQLPort}, user {Globals.MySQLUserid}, database {Globals.DatabaseName}");
            Console.WriteLine($"Flow: URL {Globals.flowURL}, content group {Globals.contentGroup}");
            Console.WriteLine($"Datafeed: read interval {Globals.clockInterval}, enabled {Globals.enabled}, year {Globals.year}, location {Globals.location}");
        }
    }
}
