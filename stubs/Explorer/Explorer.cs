// Stands in for the Windows file manager (explorer.exe), which the program starts from its own folder to
// show the folder of a batch run's datasheets; it cannot be had here. The folder's path comes unquoted,
// so a path with spaces arrives in parts. What the window would list, the folder's path and then its
// entries one a line, is written where the Office stand-ins write what they show: the folder named by
// OFFICE_REPORTS_DIR, else "Reports" beside this program, as explorer-yyyyMMdd-HHmmss-fff.txt.
using System;
using System.IO;
using System.Linq;

internal static class Explorer
{
    private static int Main(string[] args)
    {
        string folder = string.Join(" ", args);
        if (!Directory.Exists(folder)) return 1;
        string dir = Environment.GetEnvironmentVariable("OFFICE_REPORTS_DIR");
        if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, "explorer-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt"),
            new[] { Path.GetFullPath(folder) }.Concat(Directory.EnumerateFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n)));
        return 0;
    }
}
