// Stand-in for BLSoft's IniFile, which no registry serves: only the members that Globals calls,
// handing the INI reading and writing on to ini-parser-netstandard.
using IniParser;
using IniParser.Model;
using System.IO;
using System.Text;

namespace BLSoft {
    public class IniFile {
        private readonly string path;
        private readonly FileIniDataParser parser = new FileIniDataParser();
        private readonly IniData data;

        // The file is parsed once here; each WriteValue saves it whole.
        public IniFile(string path) {
            this.path = path;
            data = File.Exists(path) ? parser.ReadFile(path, Encoding.UTF8) : new IniData();
        }

        // A missing file, section or key gives the fallback.
        public string ReadValue(string section, string key, string fallback) {
            return data[section]?[key] ?? fallback;
        }

        // Text that doesn't parse as the fallback's type gives the fallback too.
        public int ReadValue(string section, string key, int fallback) {
            return int.TryParse(ReadValue(section, key, null), out var value) ? value : fallback;
        }

        public bool ReadValue(string section, string key, bool fallback) {
            return bool.TryParse(ReadValue(section, key, null), out var value) ? value : fallback;
        }

        // Sets the key and saves the file, creating the file or the section when missing.
        public void WriteValue(string section, string key, string value) {
            data.Sections.AddSection(section);
            data[section][key] = value;
            parser.WriteFile(path, data, Encoding.UTF8);
        }

        public void WriteValue(string section, string key, int value) {
            WriteValue(section, key, value.ToString());
        }

        public void WriteValue(string section, string key, bool value) {
            WriteValue(section, key, value.ToString());
        }
    }
}
