/*
 * Gathers the constants and helpers shared by the forms and the file processing: display
 * formatting, folder browsing, balloon error pop-ups, input checks, file-type field cleanup and
 * the log file. The log is one shared writer. PrepareLogFile must run first, because WriteToLog
 * drops every message while the writer is null, and CloseLogFile sets it back to null. WriteToLog
 * filters by the level in the settings read through AppProperties, so the first log call can be
 * what loads the settings file.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace XbmcMediaMove
{
    static class Common
    {
        #region Constants

        public const string APP_NAME = "XbmcMediaMove";
        public const double APP_VERSION = 1.0;
        public const string APP_VERSION_STR = "v1.0";
        /// <summary>
        /// Matches a whole argument of "/run" or "-run" and nothing longer.
        /// </summary>
        public const string RUN_ARGUMENT_REGEX = @"^[/-]run$";

        public const string LOG_SPACER = "----------------------------------------";
        public const string EXEC_TASK_MSG = "Executing task: {0}";
        public const string ERR_OCCURED_MSG = "An error occurred: {0}";
        public const string ERR_CHECK_VERSION_MSG = "Checking for a new version failed: {0}";
        /// <summary>
        /// {0} takes the program name and {1} the version number without its "v", as NewVersionForm
        /// fills it.
        /// </summary>
        public const string FORMAT_NEW_VERSION = "A new version of {0} is available: v{1}";

        // The release feed comes from the program's config, so that it can point at a file.
        public static readonly string NEW_VERSION_LINK = ConfigurationManager.AppSettings["NewVersionLink"];
        // Applied to the first item's link: group 2 is the whole number, group 3 the fraction
        // digits (empty when there are none).
        public const string REGEX_VERSION_LINK = @"v((\d+)\.?(\d*))";
        public const string BUG_REPORT_LINK = "https://example.org/xbmcmediamove/bugs";
        public const string SUGGESTIONS_LINK = "https://example.org/xbmcmediamove/suggestions";
        public const string REGEX_HELP_LINK = "https://learn.microsoft.com/dotnet/standard/base-types/regular-expression-language-quick-reference";
        public const string REGEX_TEST_LINK = "http://regexstorm.net/tester";

        /// <summary>
        /// The settings XML files of AppProperties and the log file both live in this folder.
        /// </summary>
        public static readonly string SETTINGS_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_NAME);
        public static readonly string LOG_FULLPATH_FILENAME = Path.Combine(SETTINGS_PATH, APP_NAME + ".log");
        /// <summary>
        /// The help text is read from beside the executable, not from the settings folder.
        /// </summary>
        public static readonly string HELP_FULLPATH_FILENAME = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.txt");

        public const int SCROLLBAR_GAP = 4;
        public const int TASK_NAME_COLUMN_INDEX = 1;
        public const int REPLACEMENT_FROM_TEXT_COLUMN_INDEX = 0;
        public const int REPLACEMENT_TO_TEXT_COLUMN_INDEX = 1;
        public const int REPLACEMENT_USE_REGEX_COLUMN_INDEX = 2;
        public const int REPLACEMENT_CASE_SENSITIVE_COLUMN_INDEX = 3;

        /// <summary>
        /// Given as an index to mean adding, not editing; since no list position is -1,
        /// ReplacementForm's duplicate check then skips no entry.
        /// </summary>
        public const int NEW_ITEM_INDEX = -1;
        public const bool DEFAULT_ACTIVE_STATUS = true;
        public const bool DEFAULT_USE_REGEX = false;
        public const Location DEFAULT_LOCATION = Location.FileName;
        public const int DEFAULT_MIN_SIZE = 0;
        /// <summary>
        /// IsMatch multiplies sizes by 1,048,576, so this upper bound is 999999 MB, about 1 TB.
        /// </summary>
        public const int DEFAULT_MAX_SIZE = 999999;
        public const string DEFAULT_SIZE_UNIT_TEXT = "mb";
        public const string REAL_SIZE_FORMAT = "(Real size: {0} {1})";

        /// <summary>
        /// In IsMatch "*" becomes ".*", which matches any extension, even an empty one.
        /// </summary>
        public const string FILE_TYPE_ALL = "*";
        public const char TYPE_SEPARATOR = ',';
        public const string DISPLAY_SEPARATOR = ", ";
        /// <summary>
        /// "*" and "?" are allowed, being the wildcards IsMatch turns into a pattern.
        /// </summary>
        public const string INVALID_CHARS_FILETYPE = "\\/:\"<>|";
        public const string INVALID_CHARS_CONTAINING_NO_REGEX = "\\/:*?\"<>|";
        /// <summary>
        /// Backslash, "*", "?" and "|" are regex syntax, so they are allowed only when the text is
        /// a regex.
        /// </summary>
        public const string INVALID_CHARS_CONTAINING_REGEX = "/:\"<>";

        // Set by the main window; the defaults of FormSettings.
        public static Point DEFAULT_FORM_LOCATION;
        public static Size DEFAULT_FORM_SIZE;

        private static StreamWriter mobjLogWriter;

        #endregion

        #region Form Functions

        /// <summary>
        /// For a 1920x1040 working area at the origin and an 800x600 form, the result is (560,
        /// 220).
        /// </summary>
        public static Point GetDefaultLocation(Form frm)
        {
            Rectangle rctArea = Screen.PrimaryScreen.WorkingArea;
            return new Point(rctArea.Left + (rctArea.Width - frm.Width) / 2, rctArea.Top + (rctArea.Height - frm.Height) / 2);
        }

        public static string ConvertSizeToSpacedString(long lngSize)
        {
            // With a space as group separator, 1234567 gives "1 234 567", and 0 gives "0".
            return lngSize.ToString("#,0", new NumberFormatInfo { NumberGroupSeparator = " " });
        }

        public static string ConvertToYesNo(bool blnValue)
        {
            return blnValue ? "Yes" : "No";
        }

        public static string BrowseForFolder(string strDescription, string strSelectedPath)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = strDescription;
                dlg.SelectedPath = strSelectedPath;
                // An empty string means the user cancelled.
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : string.Empty;
            }
        }

        public static void PopError(Control ctlControl, string strTitle, string strText)
        {
            // A balloon, not a message box: the dialog stays usable while it shows.
            ToolTip objToolTip = new ToolTip();
            objToolTip.IsBalloon = true;
            objToolTip.ToolTipIcon = ToolTipIcon.Error;
            objToolTip.ToolTipTitle = strTitle;
            // Anchored at the centre of the control and hidden after 5000 ms.
            objToolTip.Show(strText, ctlControl, ctlControl.Width / 2, ctlControl.Height / 2, 5000);
        }

        #endregion

        #region Validation Functions

        /// <summary>
        /// Returns true, after showing one balloon that lists every invalid character, only when
        /// the key is one of them.
        /// </summary>
        public static bool ContainsInvalidChars(char chrKey, string strInvalidChars, Control ctlControl, string strMessage)
        {
            if (strInvalidChars.IndexOf(chrKey) < 0) return false;
            PopError(ctlControl, "Invalid character", strMessage + ": " + strInvalidChars);
            return true;
        }

        public static bool ValidateChars(TextBox txtField, bool blnUseRegex)
        {
            string strInvalidChars = blnUseRegex ? INVALID_CHARS_CONTAINING_REGEX : INVALID_CHARS_CONTAINING_NO_REGEX;
            // Any stops at the first bad character, so at most one balloon shows. True means the
            // text is valid; for example, "a:b" fails without regex.
            return !txtField.Text.Any(chrKey => ContainsInvalidChars(chrKey, strInvalidChars, txtField, "This text can't contain one of these characters"));
        }

        /// <summary>
        /// Checks a pattern by building it. Null also returns false, because ArgumentNullException
        /// derives from ArgumentException.
        /// </summary>
        public static bool ValidateRegex(string strRegex)
        {
            try
            {
                new Regex(strRegex);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Only leading dots are removed, so "tar.gz" stays whole; a field holding only commas and
        /// spaces becomes empty.
        /// </summary>
        public static void CleanUpFileTypeField(ref TextBox txtField)
        {
            // " avi, .MKV ,, mp*" becomes "avi, MKV, mp*".
            txtField.Text = string.Join(DISPLAY_SEPARATOR, txtField.Text.Split(TYPE_SEPARATOR).Select(strType => strType.Trim().TrimStart('.')).Where(strType => strType.Length > 0).ToArray());
        }

        #endregion

        #region Log Functions

        public static void PrepareLogFile()
        {
            Directory.CreateDirectory(SETTINGS_PATH);
            // Shared for reading, so that the log window can show it while it is open.
            mobjLogWriter = new StreamWriter(new FileStream(LOG_FULLPATH_FILENAME, FileMode.Append, FileAccess.Write, FileShare.Read));
            // Each line reaches the file at once, so the log window reads current content.
            mobjLogWriter.AutoFlush = true;
        }

        public static void WriteToLog(string strMessage, LogLevel enmLogLevel)
        {
            // With the setting at High, Low messages are dropped and High and Critical ones are
            // written.
            if (mobjLogWriter != null && enmLogLevel >= AppProperties<Settings>.Settings.Default.LogLevel)
            {
                mobjLogWriter.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, enmLogLevel, strMessage);
            }
        }

        public static void CloseLogFile()
        {
            // Works even when the log was never opened; later WriteToLog calls are then dropped.
            if (mobjLogWriter != null) mobjLogWriter.Close();
            mobjLogWriter = null;
        }

        #endregion
    }
}
