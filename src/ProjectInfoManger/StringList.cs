/*
 * Parses Name=Value lines into two parallel lists that share an index, and looks values up by
 * exact name.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ProjectInfoManger
{
    /// <summary>
    /// Name=Value lines of a text file (language files, release information)
    /// </summary>
    public class StringList
    {
        private List<string> _names = new List<string>();
        private List<string> _values = new List<string>();

        public void LoadFromFile(string fileName)
        {
            _names.Clear();
            _values.Clear();
            foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                int n = line.IndexOf('=');
                // Requiring n > 0 skips lines without '=' and lines that start with it; only the
                // first '=' splits, so "a=b=c" gives name a and value b=c.
                if (n > 0)
                {
                    _names.Add(line.Substring(0, n).Trim());
                    _values.Add(line.Substring(n + 1).Trim());
                }
            }
        }

        public int IndexOf(string key)
        {
            // The match is exact and case-sensitive; if a name appears twice, the first one wins.
            return _names.IndexOf(key);
        }

        public string GetValue(string key)
        {
            int i = IndexOf(key);
            return i < 0 ? string.Empty : _values[i];
        }
    }
}
