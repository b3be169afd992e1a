// Stand-in for the shipped program USO.exe, and for a prerequisite's installer: it only appends
// its own file name and arguments to started.log beside itself.
using System;
using System.IO;

static class USO
{
    static void Main(string[] args)
    {
        string exe = typeof(USO).Assembly.Location;
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "started.log"), Path.GetFileName(exe) + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
