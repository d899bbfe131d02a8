/*
 * Does the file work. It collects every file under the source paths, moves the files that match
 * each task into that task's destination under a new name, and cleans up afterwards. ExecuteTask
 * takes the collection by ref and removes the files it matched, so tasks run in turn on one
 * collection claim each file at most once; what remains is what DeleteInvalidFiles removes.
 * ExtractArchiveFiles unpacks archives into temporary folders and records them in lists owned by
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace XbmcMediaMove
{
    static class Processing
    {
        /// <summary>
        /// Compared with the extension lower-cased.
        /// </summary>
        private static readonly string[] ARCHIVE_EXTENSIONS = { ".zip", ".rar", ".7z" };
        private const long BYTES_PER_MB = 1024 * 1024;

        public static List<FileDirInfo> GetAllFilesFromPaths(List<string> colPath)
        {
            // Missing paths are skipped. A path given twice, or nested inside another, yields its
            // files twice.
            return (from strPath in colPath
                    where Directory.Exists(strPath)
                    from strFile in Directory.GetFiles(strPath, "*", SearchOption.AllDirectories)
                    select new FileDirInfo { File = new FileInfo(strFile) }).ToList();
        }

        /// <summary>
        /// Collects files fresh, and the shrunk collection is discarded afterwards.
        /// </summary>
        public static bool ExecuteTask(Task objTask, List<string> colPath)
        {
            IEnumerable<FileDirInfo> colFileDir = GetAllFilesFromPaths(colPath);
            return ExecuteTask(objTask, ref colFileDir);
        }

        public static bool ExecuteTask(Task objTask, ref IEnumerable<FileDirInfo> colFileDir)
        {
            bool blnSuccess = true;
            // Matches are taken once into a list; Except later removes them by reference, since
            // FileDirInfo has no Equals of its own.
            List<FileDirInfo> colMatch = colFileDir.Where(objFileDir => IsMatch(objTask, objFileDir.File)).ToList();
            foreach (FileDirInfo objFileDir in colMatch)
            {
                // The name is changed and the extension is kept: "Show.S01E02.mkv" with "."
                // replaced by " " becomes "Show S01E02.mkv".
                string strDestination = Path.Combine(objTask.DestinationPath, GetNewName(objTask, objFileDir.File) + objFileDir.File.Extension);
                try
                {
                    Directory.CreateDirectory(objTask.DestinationPath);
                    // File.Move throws when the destination exists. That error is logged as
                    // Critical and the remaining files still go.
                    File.Move(objFileDir.File.FullName, strDestination);
                    Common.WriteToLog(string.Format("Moved \"{0}\" to \"{1}\"", objFileDir.File.FullName, strDestination), LogLevel.High);
                }
                catch (Exception objExp)
                {
                    Common.WriteToLog(string.Format("Could not move \"{0}\" to \"{1}\": {2}", objFileDir.File.FullName, strDestination, objExp.Message), LogLevel.Critical);
                    blnSuccess = false;
                }
            }
            // A matched file is left out for the next tasks, moved or not.
            colFileDir = colFileDir.Except(colMatch).ToList();
            // True when every match moved, and also when nothing matched.
            return blnSuccess;
        }

        private static bool IsMatch(Task objTask, FileInfo objFile)
        {
            // "" for a file without an extension.
            string strExtension = objFile.Extension.TrimStart('.');
            // Picks the text that Containing is searched in.
            string strPart = objTask.Location == Location.FileName ? objFile.Name : objTask.Location == Location.FolderName ? objFile.Directory.Name : objFile.FullName;
            // A type becomes an anchored pattern with case ignored: "mp*" is "^mp.*$" and matches
            // "mp4" and "MP3", and "?" stands for one character. Empty Types match nothing.
            return objTask.Types.Any(strType => Regex.IsMatch(strExtension, "^" + Regex.Escape(strType).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase))
                && objFile.Length >= objTask.MinSize * BYTES_PER_MB && objFile.Length <= objTask.MaxSize * BYTES_PER_MB
                && (string.IsNullOrEmpty(objTask.Containing) || Regex.IsMatch(strPart, objTask.UseRegex ? objTask.Containing : Regex.Escape(objTask.Containing), RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// Applies the replacements in list order, each to the result of the one before, to the
        /// name without its extension.
        /// </summary>
        private static string GetNewName(Task objTask, FileInfo objFile)
        {
            string strName = Path.GetFileNameWithoutExtension(objFile.Name);
            foreach (Replacement objReplacement in objTask.ReplacementList)
            {
                strName = Regex.Replace(strName, objReplacement.UseRegex ? objReplacement.FromText : Regex.Escape(objReplacement.FromText),
                    objReplacement.UseRegex ? objReplacement.ToText : objReplacement.ToText.Replace("$", "$$"),
                    objReplacement.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            }
            return strName;
        }

        /// <summary>
        /// Extracts each archive under the path into a new temporary folder. Successes are added to
        /// colExtracted and colTempFolder, failures to colExcluded.
        /// </summary>
        public static void ExtractArchiveFiles(string strPath, ref List<string> colExtracted, ref List<string> colExcluded, ref List<string> colTempFolder)
        {
            if (!Directory.Exists(strPath)) return;
            foreach (string strFile in Directory.GetFiles(strPath, "*", SearchOption.AllDirectories))
            {
                // A split RAR set is opened from its first volume, which reads the others.
                Match objVolume = Regex.Match(strFile, @"\.part(\d+)\.rar$", RegexOptions.IgnoreCase);
                // Skips non-archives, files already extracted and RAR volumes after the first:
                // "x.part01.rar" is opened, "x.part02.rar" skipped.
                if (!ARCHIVE_EXTENSIONS.Contains(Path.GetExtension(strFile).ToLower()) || colExtracted.Contains(strFile) || (objVolume.Success && int.Parse(objVolume.Groups[1].Value) > 1)) continue;
                string strTempFolder = Path.Combine(Path.GetTempPath(), Common.APP_NAME + "_" + Path.GetRandomFileName());
                try
                {
                    using (IArchive objArchive = ArchiveFactory.Open(strFile))
                    {
                        // The folder is created only once the archive has opened.
                        Directory.CreateDirectory(strTempFolder);
                        objArchive.WriteToDirectory(strTempFolder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                    colTempFolder.Add(strTempFolder);
                    colExtracted.Add(strFile);
                    Common.WriteToLog(string.Format("Extracted \"{0}\" to \"{1}\"", strFile, strTempFolder), LogLevel.Low);
                }
                catch (Exception objExp)
                {
                    // A partly written folder is removed, so colTempFolder lists only complete
                    // extractions.
                    if (Directory.Exists(strTempFolder)) Directory.Delete(strTempFolder, true);
                    colExcluded.Add(strFile);
                    Common.WriteToLog(string.Format("Could not extract \"{0}\": {1}", strFile, objExp.Message), LogLevel.Critical);
                }
            }
        }

        /// <summary>
        /// An error from File.Delete is not caught here and ends the loop.
        /// </summary>
        public static void DeleteInvalidFiles(IEnumerable<FileDirInfo> colFileDir)
        {
            foreach (FileDirInfo objFileDir in colFileDir)
            {
                // Files of the removed temp folders are gone already.
                if (File.Exists(objFileDir.File.FullName))
                {
                    File.Delete(objFileDir.File.FullName);
                    Common.WriteToLog(string.Format("Deleted \"{0}\"", objFileDir.File.FullName), LogLevel.High);
                }
            }
        }

        public static void DeleteEmptyFolders(List<string> colPath)
        {
            foreach (string strPath in colPath.Where(Directory.Exists))
            {
                // The longest paths first, so that a folder is emptied of its empty sub-folders
                // before it is looked at. The source path itself stays.
                foreach (string strFolder in Directory.GetDirectories(strPath, "*", SearchOption.AllDirectories).OrderByDescending(strFolder => strFolder.Length))
                {
                    // Any stops at the first entry found, without listing the whole folder.
                    if (!Directory.EnumerateFileSystemEntries(strFolder).Any())
                    {
                        // Not recursive: only a folder found empty is removed.
                        Directory.Delete(strFolder);
                        Common.WriteToLog(string.Format("Deleted empty folder \"{0}\"", strFolder), LogLevel.High);
                    }
                }
            }
        }
    }
}
