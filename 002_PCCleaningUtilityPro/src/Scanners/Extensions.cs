using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Security;

namespace DuplicateScan
{
    public static class StringExtensions
    {
        /// <summary>
        /// Deletes the file; false when it could not be deleted.
        /// </summary>
        public static bool SilentDelete(this string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string CleanInvalidXmlChars(this string text)
        {
            return Regex.Replace(text, @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD]", string.Empty);
        }

        public static string EscapeXml(this string text)
        {
            return SecurityElement.Escape(text);
        }
    }

    public static class PathExtensions
    {
        /// <summary>
        /// A new temporary file name in the folder, named after the calling method.
        /// </summary>
        public static string GetTempFileName(string folder, MethodBase method)
        {
            string name = method == null ? "tmp" : method.Name;
            return Path.Combine(folder, name + "_" + Guid.NewGuid().ToString("N") + ".tmp");
        }
    }
}
