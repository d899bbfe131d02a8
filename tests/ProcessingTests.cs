/*
 * Calls Processing.ExecuteTask directly on files built in a temporary tree and checks which files
 * reach the destination and under what names.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace XbmcMediaMove.Tests
{
    public class ProcessingTests : TestBase
    {
        private const int MB = 1024 * 1024;

        /// <summary>
        /// Matching ignores case in types and text ("AVI", "ONE", and "s01" against "S01"),
        /// wildcards work in types, and a plain "s.1" matches nothing because its dot is literal.
        /// </summary>
        [Theory]
        [InlineData("mp*", 0, 999999, "", false, Location.FileName, "sample.mp4")]
        [InlineData("AVI,mk?", 0, 999999, "", false, Location.FileName, "episode one.mkv,movie.avi")]
        [InlineData("*", 1, 2, "", false, Location.FileName, "episode one.mkv,movie.avi")]
        [InlineData("*", 0, 1, "", false, Location.FileName, "episode one.mkv,sample.mp4")]
        [InlineData("*", 0, 999999, "s01", false, Location.FolderName, "episode one.mkv,sample.mp4")]
        [InlineData("*", 0, 999999, "ONE", false, Location.FileName, "episode one.mkv")]
        [InlineData("*", 0, 999999, "other", false, Location.FullPath, "movie.avi")]
        [InlineData("*", 0, 999999, "other", false, Location.FileName, "")]
        [InlineData("*", 0, 999999, @"^s\w+\.MP4$", true, Location.FileName, "sample.mp4")]
        [InlineData("*", 0, 999999, "s.1", false, Location.FolderName, "")]
        public void TaskTakesTheFilesThatMatchAllItsRules(string strTypes, int intMinSize, int intMaxSize, string strContaining, bool blnUseRegex, Location enmLocation, string strExpected)
        {
            // Sizes are 1 MB, 10 bytes and 2 MB, so a range of 1 to 2 keeps the mkv and avi, and 0
            // to 1 keeps the mkv and mp4: both bounds count.
            NewFile(@"source/Show.S01/episode one.mkv", MB);
            NewFile(@"source/Show.S01/sample.mp4", 10);
            NewFile(@"source/other/movie.avi", 2 * MB);
            Task objTask = new Task("Task", true, strContaining, blnUseRegex, enmLocation, strTypes.Split(',').ToList(), intMinSize, intMaxSize, PathOf("dest"), new List<Replacement>());

            // A missing source folder does not make the task report failure.
            Assert.True(Processing.ExecuteTask(objTask, new List<string> { PathOf("source"), PathOf("missing") }));
            string[] colMoved = Directory.Exists(PathOf("dest")) ? Directory.GetFiles(PathOf("dest")).Select(Path.GetFileName).OrderBy(strName => strName).ToArray() : new string[0];
            Assert.Equal(strExpected.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries), colMoved);
        }

        [Fact]
        public void ReplacementsRenameInTheirOrderWithRegexAndCase()
        {
            NewFile(@"source/The.Movie.2010.avi");
            Task objTask = NewTask("Movies", "dest", "avi");
            // Dots become spaces, then the regex gives "The Movie [2010]". "MOVIE" with the last
            // flag off matches "Movie" in any case and inserts "Film $1" literally. "the" with the
            // flag on misses "The".
            objTask.ReplacementList.Add(new Replacement(".", " ", false, false));
            objTask.ReplacementList.Add(new Replacement(@" (\d{4})$", " [$1]", true, false));
            objTask.ReplacementList.Add(new Replacement("MOVIE", "Film $1", false, false));
            objTask.ReplacementList.Add(new Replacement("the", "A", false, true));

            Assert.True(Processing.ExecuteTask(objTask, new List<string> { PathOf("source") }));
            Assert.True(File.Exists(PathOf(@"dest/The Film $1 [2010].avi")));
        }
    }
}
