/*
 * Runs the built program as a separate mono process in its /run mode and checks the files, folders
 * and log it leaves behind. Before each run the test saves the in-memory settings and closes this
 * process's log file, so the child starts from the current settings. A non-zero exit code fails
 * the test.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace XbmcMediaMove.Tests
{
    public class BatchRunTests : TestBase
    {
        // The program as a scheduler starts it: mono XbmcMediaMove.exe /run
        private void Run()
        {
            AppProperties<Settings>.Settings.Save();
            Common.CloseLogFile();
            Process objProcess = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Common).Assembly.Location + "\" /run") { UseShellExecute = false });
            objProcess.WaitForExit();
            Assert.Equal(0, objProcess.ExitCode);
        }

        private int TempFolderCount()
        {
            // Counts folders in the system temp path whose names start with the app name and an
            // underscore; comparing the count before and after a run shows whether the run left
            // any behind.
            return Directory.GetDirectories(Path.GetTempPath(), Common.APP_NAME + "_*").Length;
        }

        [Fact]
        public void RunMovesWithActiveTasksInOrderAndCleansUpOnlyWhenAsked()
        {
            // Two sources: under one, a movie, a text file and an empty folder tree; under two, a
            // show, a file named .rar that is not an archive, and a zip holding another movie.
            NewFile(@"one/download/The.Movie.2010.avi");
            NewFile(@"one/download/sample/readme.txt");
            Directory.CreateDirectory(PathOf(@"one/empty/inner"));
            NewFile(@"two/show.mkv");
            File.WriteAllText(NewFile(@"two/broken.rar"), "Rar! not really");
            using (ZipArchive objZip = new ZipArchive(File.Create(PathOf(@"two/pack.zip")), ZipArchiveMode.Create))
            {
                objZip.CreateEntry(@"inside/Other.Film.avi").Open().Close();
            }
            Task objMovies = NewTask("Movies", "movies", "avi");
            objMovies.ReplacementList.Add(new Replacement(".", " ", false, false));
            // Applied to the name without its extension: "The.Movie.2010" becomes "The Movie
            // 2010", then "The Movie (2010)".
            objMovies.ReplacementList.Add(new Replacement(@" (\d{4})$", " ($1)", true, false));
            Task objInactive = NewTask("Inactive", "inactive", "*");
            objInactive.IsActive = false;
            // Tasks run in list order, so Movies takes both avi files first, and Videos, which
            // also accepts avi, gets only show.mkv.
            Settings.TaskList.AddRange(new[] { objMovies, objInactive, NewTask("Videos", "videos", "avi", "mkv") });
            Settings.SourcePathList = new List<string> { PathOf("one"), PathOf("two") };
            Settings.ExtractArchives = true;
            int intTempFolderCount = TempFolderCount();
            Run();

            Assert.True(File.Exists(PathOf(@"movies/The Movie (2010).avi")));
            Assert.True(File.Exists(PathOf(@"movies/Other Film.avi")));
            Assert.True(File.Exists(PathOf(@"videos/show.mkv")));
            Assert.Single(Directory.GetFiles(PathOf("videos")));
            Assert.False(Directory.Exists(PathOf("inactive")));
            // With both delete options off, the unmatched file, the zip and the empty folders all
            // stay.
            Assert.True(File.Exists(PathOf(@"one/download/sample/readme.txt")));
            Assert.True(File.Exists(PathOf(@"two/pack.zip")));
            Assert.True(Directory.Exists(PathOf(@"one/empty/inner")));
            Assert.Equal(intTempFolderCount, TempFolderCount());
            string strLog = ReadLog();
            Assert.Contains("Executing task: Videos", strLog);
            Assert.DoesNotContain("Executing task: Inactive", strLog);
            Assert.Contains("[Critical] Could not extract \"" + PathOf(@"two/broken.rar"), strLog);

            Settings.DeleteInvalidFiles = true;
            Settings.DeleteEmptyFolders = true;
            Run();

            Assert.False(File.Exists(PathOf(@"one/download/sample/readme.txt")));
            Assert.False(File.Exists(PathOf(@"two/pack.zip")));
            // With the options on, the rar that failed to extract is kept, while the zip, the
            // unmatched file and every folder under one are removed.
            Assert.True(File.Exists(PathOf(@"two/broken.rar")));
            Assert.Equal(new[] { PathOf("two/broken.rar") }, Directory.GetFileSystemEntries(PathOf("two")));
            Assert.Empty(Directory.GetFileSystemEntries(PathOf("one")));
            Assert.Equal(intTempFolderCount, TempFolderCount());
        }
    }
}
