using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SELNEVIK
{
    /// <summary>
    /// Path, XML and string helpers shared by the forms and the project configuration.
    /// </summary>
    static class Utils
    {
        public static string BacklashToSlash(string path)
        {
            return path.Replace('\\', '/');
        }

        public static string SlashToBacklash(string path)
        {
            return path.Replace('/', '\\');
        }

        /// <summary>
        /// Joins the parts with a single '/'. Empty parts are skipped, so an empty first part
        /// keeps the result relative: ("", "main.d") gives "main.d", and
        /// ("C:/ide", "/dmd2", "bin/dmd.exe") gives "C:/ide/dmd2/bin/dmd.exe".
        /// </summary>
        public static string CombinePaths(string path, params string[] paths)
        {
            string result = path;
            foreach (string part in paths)
            {
                if (part.Length == 0)
                    continue;
                if (result.Length == 0)
                    result = part;
                else
                    result = result.TrimEnd('/') + "/" + part.TrimStart('/');
            }
            return result;
        }

        /// <summary>
        /// Returns a reader over the whole file, or null when the file can't be read. The file
        /// is read at once, so no handle stays open on it.
        /// </summary>
        public static XmlReader XmlReaderCreate(string path)
        {
            try
            {
                return XmlReader.Create(new StringReader(File.ReadAllText(path)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string XAttributeValue(XAttribute attribute)
        {
            if (attribute == null)
                return null;
            return attribute.Value;
        }

        public static string XElementValue(XElement element)
        {
            return XElementValue(element, string.Empty);
        }

        public static string XElementValue(XElement element, string defaultValue)
        {
            if (element == null)
                return defaultValue;
            return element.Value;
        }

        public static bool XElementValueAsBoolean(XElement element)
        {
            return Convert.ToBoolean(XElementValue(element, "false"));
        }

        /// <summary>
        /// Puts $(LIBRARIES) and $(SELNEVIK) in place of the IDE's folders, ignoring case. The
        /// libraries folder lies inside the IDE folder, so it goes first.
        /// </summary>
        public static string ReplacePathToVariables(string path)
        {
            path = ReplaceString(path, ProgramSettings.LibrariesPath, "$(LIBRARIES)", true);
            return ReplaceString(path, ProgramSettings.WorkingPath, "$(SELNEVIK)", true);
        }

        public static string ReplaceVariablesToPath(string path)
        {
            path = ReplaceString(path, "$(LIBRARIES)", ProgramSettings.LibrariesPath, true);
            return ReplaceString(path, "$(SELNEVIK)", ProgramSettings.WorkingPath, true);
        }

        public static string ReplaceString(string text, string oldValue, string newValue, bool ignoreCase)
        {
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            StringBuilder result = new StringBuilder();
            int start = 0;
            int index = text.IndexOf(oldValue, comparison);
            while (index >= 0)
            {
                result.Append(text, start, index - start);
                result.Append(newValue);
                start = index + oldValue.Length;
                index = text.IndexOf(oldValue, start, comparison);
            }
            result.Append(text, start, text.Length - start);
            return result.ToString();
        }
    }
}
