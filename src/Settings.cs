/*
 * Holds everything the program saves as one object: the ordered task list, the source folders,
 * three cleanup switches and a log level that starts at Low.
 */
using System.Collections.Generic;

namespace XbmcMediaMove
{
    public class Settings
    {
        public List<Task> TaskList { get; set; } = new List<Task>();
        public List<string> SourcePathList { get; set; } = new List<string>();
        public bool ExtractArchives { get; set; }
        public bool DeleteInvalidFiles { get; set; }
        public bool DeleteEmptyFolders { get; set; }
        public LogLevel LogLevel { get; set; } = LogLevel.Low;
    }
}
