using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace Common
{
    /// <summary>
    /// File helpers for app-relative ("~/...") paths of the site.
    /// </summary>
    public class Filetopic
    {
        /// <summary>
        /// Deletes the file when it exists; returns whether a file was deleted.
        /// </summary>
        public bool DeleteFile(string virtualPath)
        {
            string path = HttpContext.Current.Server.MapPath(virtualPath);
            if (!File.Exists(path))
                return false;
            File.Delete(path);
            return true;
        }

        /// <summary>
        /// Names (without folder) of the files in the folder, sorted; empty when the folder is missing.
        /// </summary>
        public List<string> Getfile_infolder(string virtualFolder)
        {
            List<string> lst = new List<string>();
            string path = HttpContext.Current.Server.MapPath(virtualFolder);
            if (!Directory.Exists(path))
                return lst;
            foreach (string file in Directory.GetFiles(path))
                lst.Add(Path.GetFileName(file));
            lst.Sort(StringComparer.Ordinal);
            return lst;
        }
    }
}
