// Stand-in for Windows kernel32 under Mono: the C# side of the four kernel32 entries that
// libuser32stub.so takes over (_lopen, CloseHandle, GetPrivateProfileString,
// WritePrivateProfileString). Strings arrive as Mono marshals ANSI text: UTF-8. Paths may be
// written with '\', which is turned into '/'.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace User32Helper
{
    public static class Kernel32
    {
        private const int HFILE_ERROR = -1;
        private static readonly Encoding utf8 = new UTF8Encoding(false);
        private static readonly Dictionary<int, FileStream> files = new Dictionary<int, FileStream>();
        private static int nextFile = 1;
        private static readonly object iniLock = new object();

        /// <summary>The NUL-terminated UTF-8 text at p, or null for a null pointer.</summary>
        public static string Utf8(IntPtr p)
        {
            if (p == IntPtr.Zero)
            {
                return null;
            }
            int length = 0;
            while (Marshal.ReadByte(p, length) != 0)
            {
                length++;
            }
            byte[] bytes = new byte[length];
            Marshal.Copy(p, bytes, 0, length);
            return utf8.GetString(bytes);
        }

        private static string UnixPath(string path)
        {
            return path.Replace('\\', '/');
        }

        /// <summary>
        /// Opens an existing file with the access (OF_READ 0, OF_WRITE 1, OF_READWRITE 2) and
        /// sharing (OF_SHARE_*) asked for; answers HFILE_ERROR (-1) when it cannot.
        /// </summary>
        public static int _lopen(IntPtr pathName, int readWrite)
        {
            FileAccess access = (readWrite & 3) == 1 ? FileAccess.Write
                : (readWrite & 3) == 2 ? FileAccess.ReadWrite : FileAccess.Read;
            FileShare share;
            switch (readWrite & 0x70)
            {
                case 0x10: share = FileShare.None; break;       // OF_SHARE_EXCLUSIVE
                case 0x20: share = FileShare.Read; break;       // OF_SHARE_DENY_WRITE
                case 0x30: share = FileShare.Write; break;      // OF_SHARE_DENY_READ
                default: share = FileShare.ReadWrite; break;    // OF_SHARE_DENY_NONE, OF_SHARE_COMPAT
            }
            try
            {
                FileStream stream = new FileStream(UnixPath(Utf8(pathName)), FileMode.Open, access, share);
                lock (files)
                {
                    int handle = nextFile++;
                    files.Add(handle, stream);
                    return handle;
                }
            }
            catch (Exception)
            {
                return HFILE_ERROR;
            }
        }

        /// <summary>Closes a file opened by _lopen; FALSE for any other handle.</summary>
        public static int CloseHandle(int handle)
        {
            FileStream stream;
            lock (files)
            {
                if (!files.TryGetValue(handle, out stream))
                {
                    return 0;
                }
                files.Remove(handle);
            }
            stream.Dispose();
            return 1;
        }

        /// <summary>
        /// Copies the value of key in [section] of the ini file, or def when there is none, into
        /// the buffer (at most size - 1 bytes and a NUL); answers the number of bytes copied.
        /// Section and key names are compared without case; the value is trimmed and a pair of
        /// enclosing quotes is removed.
        /// </summary>
        public static int GetPrivateProfileString(IntPtr section, IntPtr key, IntPtr def, IntPtr returned, int size, IntPtr fileName)
        {
            if (returned == IntPtr.Zero || size <= 0)
            {
                return 0;
            }
            string value = null;
            try
            {
                string sectionName = Utf8(section);
                string keyName = Utf8(key);
                List<string> lines = ReadLines(UnixPath(Utf8(fileName)));
                int start = FindSection(lines, sectionName);
                if (keyName != null && start >= 0)
                {
                    int line = FindKey(lines, start, keyName);
                    if (line >= 0)
                    {
                        string text = lines[line];
                        value = text.Substring(text.IndexOf('=') + 1).Trim();
                        if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                        {
                            value = value.Substring(1, value.Length - 2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("kernel32 GetPrivateProfileString: " + ex.Message);
            }
            if (value == null)
            {
                value = (Utf8(def) ?? "").TrimEnd(' ');
            }
            byte[] bytes = utf8.GetBytes(value);
            int count = Math.Min(bytes.Length, size - 1);
            Marshal.Copy(bytes, 0, returned, count);
            Marshal.WriteByte(returned, count, 0);
            return count;
        }

        /// <summary>
        /// Sets key=value in [section] of the ini file (the file and the section are added when
        /// missing, other lines are kept); a null value removes the key, a null key the section.
        /// Answers TRUE, or FALSE when the file cannot be written.
        /// </summary>
        public static int WritePrivateProfileString(IntPtr section, IntPtr key, IntPtr value, IntPtr fileName)
        {
            string sectionName = Utf8(section);
            string keyName = Utf8(key);
            string text = Utf8(value);
            if (sectionName == null)
            {
                return 0;
            }
            try
            {
                lock (iniLock)
                {
                    string path = UnixPath(Utf8(fileName));
                    List<string> lines = ReadLines(path);
                    int start = FindSection(lines, sectionName);
                    if (keyName == null)
                    {
                        if (start >= 0)
                        {
                            int end = SectionEnd(lines, start);
                            lines.RemoveRange(start - 1, end - start + 1);
                        }
                    }
                    else if (start < 0)
                    {
                        if (text == null)
                        {
                            return 1;
                        }
                        lines.Add("[" + sectionName + "]");
                        lines.Add(keyName + "=" + text);
                    }
                    else
                    {
                        int line = FindKey(lines, start, keyName);
                        if (text == null)
                        {
                            if (line >= 0)
                            {
                                lines.RemoveAt(line);
                            }
                        }
                        else if (line >= 0)
                        {
                            lines[line] = keyName + "=" + text;
                        }
                        else
                        {
                            // After the last non-blank line of the section.
                            int end = SectionEnd(lines, start);
                            while (end > start && lines[end - 1].Trim().Length == 0)
                            {
                                end--;
                            }
                            lines.Insert(end, keyName + "=" + text);
                        }
                    }
                    StringBuilder file = new StringBuilder();
                    foreach (string l in lines)
                    {
                        file.Append(l).Append("\r\n");
                    }
                    File.WriteAllText(path, file.ToString(), utf8);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("kernel32 WritePrivateProfileString: " + ex.Message);
                return 0;
            }
        }

        private static List<string> ReadLines(string path)
        {
            lock (iniLock)
            {
                return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            }
        }

        // Index of the first line after "[section]", or -1.
        private static int FindSection(List<string> lines, string section)
        {
            if (section == null)
            {
                return -1;
            }
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (l.StartsWith("[") && l.IndexOf(']') > 0
                    && string.Equals(l.Substring(1, l.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i + 1;
                }
            }
            return -1;
        }

        // Index of the next section header after start, or the line count.
        private static int SectionEnd(List<string> lines, int start)
        {
            int i = start;
            while (i < lines.Count && !lines[i].TrimStart().StartsWith("["))
            {
                i++;
            }
            return i;
        }

        private static int FindKey(List<string> lines, int start, string key)
        {
            int end = SectionEnd(lines, start);
            for (int i = start; i < end; i++)
            {
                string l = lines[i];
                int eq = l.IndexOf('=');
                if (eq > 0 && !l.TrimStart().StartsWith(";")
                    && string.Equals(l.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
