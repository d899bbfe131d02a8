using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;

namespace XbmcMediaMove
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //Application cannot be run concurrently. Will limit to one instance only.
            bool blnNewInstanceCreated = true;
            System.Threading.Mutex objMutexInstance = null;
            // The mutex name is APP_NAME, so it is shared across processes. If another process
            // already holds it, the flag comes back false and this run does nothing and exits.
            objMutexInstance = new System.Threading.Mutex(true, Common.APP_NAME, out blnNewInstanceCreated);
            if (blnNewInstanceCreated)
            {
                try
                {
                    // The log is prepared before either mode starts, so both modes can write to
                    // it.
                    Common.PrepareLogFile();

                    // With no arguments the settings window opens. A first argument that does not
                    // match the run pattern does nothing besides closing the log.
                    if (args.Length == 0)
                    {
                        //Start the main window.
                        System.Windows.Forms.Application.EnableVisualStyles();
                        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                        System.Windows.Forms.Application.Run(new MainForm());
                    }
                    else if (new Regex(Common.RUN_ARGUMENT_REGEX, RegexOptions.IgnoreCase).IsMatch(args[0]))
                    {
                        Common.WriteToLog(Common.LOG_SPACER, LogLevel.High);
                        //Start processing the tasks since the run command was specified.
                        List<string> colExtractedFolder = new List<string>();
                        List<string> colExcludedFile = new List<string>();
                        List<string> colTempFolderList = new List<string>();
                        IEnumerable<FileDirInfo> colSourceFileDir = new List<FileDirInfo>();

                        try
                        {
                            //Extract archive files if required.
                            if (AppProperties<Settings>.Settings.Default.ExtractArchives)
                            {
                                foreach (string strPath in AppProperties<Settings>.Settings.Default.SourcePathList)
                                {
                                    Processing.ExtractArchiveFiles(strPath, ref colExtractedFolder,
                                        ref colExcludedFile, ref colTempFolderList);
                                }
                            }

                            // This is a deferred query, evaluated in TaskList order when the loop
                            // below runs.
                            IEnumerable<Task> colActiveTask = from objTask in AppProperties<Settings>.Settings.Default.TaskList
                                                              where objTask.IsActive == true
                                                              select objTask;
                            // Union drops a path listed twice. Temp folders are merged in so that
                            // unpacked files are gathered together with the source files.
                            IEnumerable<string> colAllFilesToCheck = (colTempFolderList.Union(AppProperties<Settings>.Settings.Default.SourcePathList));
                            colSourceFileDir = Processing.GetAllFilesFromPaths(colAllFilesToCheck.ToList());

                            foreach (Task objTask in colActiveTask)
                            {
                                Common.WriteToLog(string.Format(Common.EXEC_TASK_MSG, objTask.Name), LogLevel.Low);
                                // The collection is passed by reference, so each task sees it as left
                                // by the previous task. The order of tasks in TaskList therefore
                                // matters.
                                Processing.ExecuteTask(objTask, ref colSourceFileDir);
                            }

                            //Filter out files that were not compatible.
                            colSourceFileDir = (from objFileDir in colSourceFileDir
                                                where colExcludedFile.Contains(objFileDir.File.FullName) == false
                                                select objFileDir);
                        }
                        finally
                        {
                            //Remove the temp extracted folders.
                            foreach (string strFolder in colTempFolderList)
                            {
                                // Temp folders are removed recursively only after every task has run,
                                // or the run has failed, because the tasks read files from them.
                                Directory.Delete(strFolder,true);
                            }
                        }
                                            
                        //Deleting invalid files if required.
                        if (AppProperties<Settings>.Settings.Default.DeleteInvalidFiles)
                        {
                            // The filter on excluded files is lazy and only runs here. Files
                            // listed in colExcludedFile are never passed for deletion.
                            Processing.DeleteInvalidFiles(colSourceFileDir);
                        }

                        //Deleting empty folders if required.
                        if (AppProperties<Settings>.Settings.Default.DeleteEmptyFolders)
                        {
                            // Only the configured source paths are scanned. The temp folders are
                            // already gone by this point.
                            Processing.DeleteEmptyFolders(AppProperties<Settings>.Settings.Default.SourcePathList);
                        }
                    }

                    //Close any open log file before exiting the application
                    Common.CloseLogFile();

                }
                catch (Exception objExp)
                {
                    // A failure while logging is swallowed so that no exception escapes Main.
                    try
                    {
                        Common.WriteToLog(string.Format(Common.ERR_OCCURED_MSG, objExp.Message), LogLevel.Critical);
                    }
                    catch
                    {
                    }
                }
            }

            //Keep the single instance mutex alive until the application exits.
            GC.KeepAlive(objMutexInstance);
        }
    }
}
