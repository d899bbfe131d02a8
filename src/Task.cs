/*
 * Describes one move rule: which files it takes (text to look for and where, extensions, size
 * range), where they go and how their names change. The parameterless constructor leaves both
 * lists null. The other constructor stores the given list references, so the task and its caller
 * share those lists.
 */
using System.Collections.Generic;

namespace XbmcMediaMove
{
    public class Task
    {
        public string Name { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Searched for in the part of the path chosen by Location, and read as a regular
        /// expression when UseRegex is set.
        /// </summary>
        public string Containing { get; set; }
        public bool UseRegex { get; set; }
        public Location Location { get; set; }
        public List<string> Types { get; set; }
        // In MB (1024 x 1024 bytes), both bounds included.
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
        public string DestinationPath { get; set; }
        // Applied in this order to the file name without its extension.
        public List<Replacement> ReplacementList { get; set; }

        public Task()
        {
        }

        public Task(string strName, bool blnIsActive, string strContaining, bool blnUseRegex, Location enmLocation, List<string> colTypes, int intMinSize, int intMaxSize, string strDestinationPath, List<Replacement> colReplacementList)
        {
            this.Name = strName;
            this.IsActive = blnIsActive;
            this.Containing = strContaining;
            this.UseRegex = blnUseRegex;
            this.Location = enmLocation;
            this.Types = colTypes;
            this.MinSize = intMinSize;
            this.MaxSize = intMaxSize;
            this.DestinationPath = strDestinationPath;
            this.ReplacementList = colReplacementList;
        }
    }
}
