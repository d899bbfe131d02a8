using System.IO;

namespace XbmcMediaMove
{
    // A file gathered from the source paths for the tasks to match.
    public class FileDirInfo
    {
        public FileInfo File { get; set; }
    }
}
