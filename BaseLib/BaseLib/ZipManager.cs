using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// Zip archive helpers.
    /// </summary>
    public static class ZipManager
    {
        /// <summary>
        /// Extracts every entry of the archive into the folder (existing files are replaced).
        /// </summary>
        public static void UnpackToDir(string archivePath, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                foreach (var entry in archive.Entries)
                {
                    var path = Path.Combine(targetDir, entry.FullName);
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }

        /// <summary>
        /// Reads the entry (by its path in the archive, or by its file name) into memory; null when there is none.
        /// </summary>
        public static MemoryStream GetFileFromArchive(string archivePath, string entryName, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                var entry = archive.Entries.FirstOrDefault(e => string.Equals(e.FullName, entryName, comparison))
                    ?? archive.Entries.FirstOrDefault(e => string.Equals(e.Name, entryName, comparison));
                if (entry == null)
                    return null;

                var result = new MemoryStream();
                using (var stream = entry.Open())
                    stream.CopyTo(result);
                result.Position = 0;
                return result;
            }
        }

        /// <summary>
        /// Makes a new archive (an old one is replaced) holding the files by their names.
        /// </summary>
        public static void CreateArchiveFromFiles(string archivePath, List<string> files)
        {
            var dir = Path.GetDirectoryName(archivePath);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            if (File.Exists(archivePath))
                File.Delete(archivePath);

            using (var archive = ZipFile.Open(archivePath, ZipArchiveMode.Create))
                foreach (var file in files.Distinct(StringComparer.OrdinalIgnoreCase))
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
        }
    }
}
