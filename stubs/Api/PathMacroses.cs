// Stand-in for the Krug host: path macros of the project.
using System;
using System.IO;

namespace Krug.Tools
{
    public static class PathMacroses
    {
        /// <summary>Replaces %SharedProjectItems% by the shared-items folder: KRUG_SHARED_ITEMS, else the current folder.</summary>
        public static string ProcessPathMacroses(string path)
        {
            string shared = Environment.GetEnvironmentVariable("KRUG_SHARED_ITEMS") ?? Directory.GetCurrentDirectory();
            return path.Replace("%SharedProjectItems%", shared);
        }
    }
}
