using System;
using System.IO;
using System.IO.Compression;

namespace VELRINIXCompressor
{
    /// <summary>
    /// Packs the program's log and settings files (everything in its data folder,
    /// ApplicationData/VELRINIX) into "(archive name).zip" in the given folder.
    /// Usage: VELRINIXCompressor.exe (archive name) (destination folder)
    /// Exit code: 0 done, 9003 the destination folder does not exist, 9004 a file could not be
    /// read or written, 9005 wrong arguments.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || string.IsNullOrEmpty(args[0]))
            {
                return 9005;
            }
            if (!Directory.Exists(args[1]))
            {
                return 9003;
            }
            string strDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VELRINIX");
            string strZipPath = Path.Combine(args[1], args[0] + ".zip");
            try
            {
                if (File.Exists(strZipPath))
                {
                    File.Delete(strZipPath);
                }
                using (ZipArchive zip = ZipFile.Open(strZipPath, ZipArchiveMode.Create))
                {
                    if (Directory.Exists(strDataFolder))
                    {
                        foreach (string strFile in Directory.GetFiles(strDataFolder, "*", SearchOption.AllDirectories))
                        {
                            string strEntry = strFile.Substring(strDataFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                            using (FileStream input = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            using (Stream output = zip.CreateEntry(strEntry).Open())
                            {
                                input.CopyTo(output);
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                return 9004;
            }
            catch (UnauthorizedAccessException)
            {
                return 9004;
            }
            return 0;
        }
    }
}
