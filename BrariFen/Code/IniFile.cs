/*
 * Reads and writes key=value entries in a plain-text INI file grouped under [section] headers.
 * Each call rereads the whole file through ReadLines, so nothing is cached between calls.
 * WriteValue rewrites the entire file as UTF-8 without a byte-order mark. Section and key names
 * match case-insensitively after trimming. A missing file reads as empty and is created on the
 * first write.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrariFen.Code
{
    /// <summary>
    /// 读写INI配置文件([节]与键=值的纯文本)
    /// </summary>
    class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取键值，不存在时返回空串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            // Lines before the first header count as a section with an empty name.
            string current = "";
            foreach (string line in ReadLines())
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2).Trim();
                    continue;
                }
                int pos = text.IndexOf('=');
                // pos > 0 skips lines without '=' and lines that start with it. The first match
                // returns, so a duplicate key later in the section is never read.
                if (pos > 0 && string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(text.Substring(0, pos).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                {
                    // The value is everything after the first '=', trimmed, so "a = b=c" returns
                    // "b=c".
                    return text.Substring(pos + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// 写入键值，节或键不存在时新增
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            // Starting at null, unlike ReadValue, means lines before any header never match a
            // section, not even one with an empty name.
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2).Trim();
                    continue;
                }
                if (!string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Every line in the section moves this past itself, blank lines included, so a new
                // key lands after the section's last line.
                sectionEnd = i + 1;
                int pos = text.IndexOf('=');
                if (pos > 0 && string.Equals(text.Substring(0, pos).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                {
                    // The line is rebuilt with the caller's key spelling. Only the first matching
                    // key is updated.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
                    return;
                }
            }
            // Reached when the section has no lines below its header or no header at all. The key
            // goes right after an existing header, or a new header is appended at the end.
            if (sectionEnd < 0)
            {
                int header = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (header < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                else
                {
                    sectionEnd = header + 1;
                }
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// A missing file yields an empty list, so the first WriteValue creates the file with just
        /// the new section and key.
        /// </summary>
        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }
    }
}
