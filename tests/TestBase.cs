/*
 * Gives each test a clean start and helpers to drive the Windows Forms program. The constructor
 * closes the log, deletes the settings folder, drops the cached settings and then prepares the log
 * and the test folder. The helpers create files and tasks under that folder and reach private
 * fields by reflection to click controls. Modal dialogs are answered by Forms timers that poll
 * from inside their modal loop, and Dispose removes leftover timers, forms and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace XbmcMediaMove.Tests
{
    // Each test starts as a first start: no settings, a new log and a folder of its own.
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Static and shared by all instances, so that Dispose can reach timers created by
        /// OnDialog.
        /// </summary>
        private static readonly List<Timer> mcolTimer = new List<Timer>();
        /// <summary>
        /// The random name keeps the folders of separate test instances apart.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "XbmcMediaMoveTest_" + Path.GetRandomFileName());

        protected TestBase()
        {
            Common.CloseLogFile();
            if (Directory.Exists(Common.SETTINGS_PATH)) Directory.Delete(Common.SETTINGS_PATH, true);
            Restart();
            Common.PrepareLogFile();
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // A dialog that did not come leaves its timer behind.
            foreach (Timer objTimer in mcolTimer) objTimer.Dispose();
            mcolTimer.Clear();
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Dispose();
            Directory.Delete(Dir, true);
        }

        protected static Settings Settings
        {
            get { return AppProperties<Settings>.Settings.Default; }
        }

        // As at the next start of the program: the settings are read again from their files.
        protected static void Restart()
        {
            foreach (object objProperties in new object[] { AppProperties<Settings>.Settings, AppProperties<FormSettings>.Settings })
            {
                // If the field is not found, GetField returns null and the SetValue call throws
                // NullReferenceException.
                objProperties.GetType().GetField("mobjDefault", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objProperties, null);
            }
        }

        protected static string ReadLog()
        {
            // FileShare.ReadWrite lets the log be read while the program still has it open for
            // writing.
            using (StreamReader objReader = new StreamReader(new FileStream(Common.LOG_FULLPATH_FILENAME, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return objReader.ReadToEnd();
            }
        }

        protected string NewFile(string strRelativePath, int intBytes = 1)
        {
            string strPath = Path.Combine(Dir, strRelativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            // Writes zero bytes of the given count, for example NewFile("a/b.mkv", 3) creates
            // Dir\a and a three-byte file; the default of 1 keeps the file non-empty.
            File.WriteAllBytes(strPath, new byte[intBytes]);
            return strPath;
        }

        protected string PathOf(string strRelativePath)
        {
            return Path.Combine(Dir, strRelativePath);
        }

        protected Task NewTask(string strName, string strDestination, params string[] colTypes)
        {
            // The destination is resolved under the test folder; the other arguments are the same
            // for every task built here.
            return new Task(strName, true, string.Empty, false, Location.FileName, colTypes.ToList(), 0, 999999, PathOf(strDestination), new List<Replacement>());
        }

        protected static T Get<T>(object objOwner, string strField)
        {
            // Reads fields only, not properties; a wrong type T throws InvalidCastException.
            return (T)objOwner.GetType().GetField(strField, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objOwner);
        }

        protected static void Click(object objOwner, string strControl)
        {
            object objControl = Get<object>(objOwner, strControl);
            // Anything that is not a ToolStripItem is cast to Button, which throws for other
            // controls.
            if (objControl is ToolStripItem) ((ToolStripItem)objControl).PerformClick();
            else ((Button)objControl).PerformClick();
        }

        protected static MainForm ShowMainForm()
        {
            MainForm frm = new MainForm();
            frm.Show();
            return frm;
        }

        // Runs act on the next modal dialog, from inside its modal loop, as a user would.
        protected static void OnDialog(Action<Form> act)
        {
            Timer objTimer = new Timer();
            // A Forms timer ticks on the UI thread, so ticks still arrive while ShowDialog pumps
            // messages.
            objTimer.Interval = 20;
            mcolTimer.Add(objTimer);
            objTimer.Tick += delegate
            {
                Form frm = Application.OpenForms.Cast<Form>().LastOrDefault(objForm => objForm.Modal && objForm.Visible);
                // No modal dialog yet, so polling continues.
                if (frm == null) return;
                // Disposed before act runs, so act runs at most once even if it opens another
                // dialog.
                objTimer.Dispose();
                act(frm);
            };
            objTimer.Start();
        }

        // Answers the next message box and returns what it said.
        protected static Func<string> AnswerMessageBox(DialogResult enmAnswer)
        {
            string strText = null;
            OnDialog(frm =>
            {
                strText = Get<string>(frm, "msgbox_text");
                // Setting DialogResult closes the modal form and makes ShowDialog return this
                // answer.
                frm.DialogResult = enmAnswer;
            });
            // Returns null if called before the dialog was answered.
            return () => strText;
        }
    }
}
