// Stand-in for the maker's MPQ file system (MPQ.FileSystem.MPQFileSystem): instead of reading
// MPQ archives, each init() mounts a plain folder and files are served from beneath it.
using System;
using System.Collections.Generic;
using System.IO;

namespace MPQ.FileSystem
{
    public class MPQFileSystem : IDisposable
    {
        // File systems with a folder mounted, newest first: the battle library (templates, battle Lua)
        // reads the game's files through them, as the UI library does through UnityDriver.
        private static readonly List<MPQFileSystem> live = new List<MPQFileSystem>();

        private readonly List<DirectoryInfo> mounts = new List<DirectoryInfo>();

        /// <summary>Mounts a folder; folders mounted later are searched first.</summary>
        public void init(DirectoryInfo dir)
        {
            mounts.Insert(0, dir);
            lock (live)
            {
                live.Remove(this);
                live.Insert(0, this);
            }
        }

        /// <summary>The file at path from the newest file system holding it, or null.</summary>
        internal static byte[] FindData(string path)
        {
            MPQFileSystem[] all;
            lock (live)
                all = live.ToArray();
            foreach (MPQFileSystem fs in all)
            {
                byte[] data = fs.getData(path);
                if (data != null)
                    return data;
            }
            return null;
        }

        public bool exists(string path)
        {
            return find(path) != null;
        }

        /// <summary>The whole file at path, or null when no mounted folder holds it.</summary>
        public byte[] getData(string path)
        {
            string file = find(path);
            return file == null ? null : File.ReadAllBytes(file);
        }

        public void Dispose()
        {
            mounts.Clear();
            lock (live)
                live.Remove(this);
        }

        // path is "/a/b/c.xml" or "a/b/c.xml"; the first mounted folder holding it wins.
        private string find(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            string rel = path.Replace('\\', '/').TrimStart('/');
            if (rel.Length == 0)
                return null;
            string[] parts = rel.Split('/');
            foreach (DirectoryInfo dir in mounts)
            {
                string file = Path.Combine(dir.FullName, Path.Combine(parts));
                if (File.Exists(file))
                    return file;
            }
            return null;
        }
    }
}
