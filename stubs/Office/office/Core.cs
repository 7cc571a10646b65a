// Stands in for the Microsoft Office core library (assembly "office", namespace Microsoft.Office.Core)
// that Excel and Word automation share; the host programs cannot be had here. It holds the enum values
// the program calls and the file handling shared by the Excel and Word stand-ins.
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Microsoft.Office.Interop.Excel")]
[assembly: InternalsVisibleTo("Microsoft.Office.Interop.Word")]

namespace Microsoft.Office.Core
{
    public enum MsoAutoShapeType { msoShapeRectangle = 1 }

    public enum MsoTriState { msoFalse = 0 }

    internal static class HostFiles
    {
        /// <summary>
        /// The program hands the host programs Windows paths ("...\Template\Single.dot"). Where the path
        /// does not name a file as given, its backslashes become separators and each part is matched
        /// without regard to case, as Windows would. A path to write keeps its given form when the
        /// matched folder does not exist.
        /// </summary>
        internal static string Resolve(string path, bool write = false)
        {
            if (Path.DirectorySeparatorChar == '\\' || !write && File.Exists(path)) return path;
            string found = path.StartsWith("\\") || path.StartsWith("/") ? "/" : "";
            foreach (string part in path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(found, part), dir = found == "" ? "." : found;
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(dir))
                    next = Directory.EnumerateFileSystemEntries(dir).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) ?? next;
                found = next;
            }
            return write && !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(found))) ? path : found;
        }

        /// <summary>
        /// Where a shown workbook or document is written: the folder named by OFFICE_REPORTS_DIR, else
        /// "Reports" beside the program, as name-yyyyMMdd-HHmmss-fff plus the extension.
        /// </summary>
        internal static string Shown(string name, string extension)
        {
            string dir = Environment.GetEnvironmentVariable("OFFICE_REPORTS_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
            Directory.CreateDirectory(dir);
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return Path.Combine(dir, name + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + extension);
        }
    }
}
