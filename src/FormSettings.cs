using System.Drawing;

namespace XbmcMediaMove
{
    public class FormSettings
    {
        private Size? msizFormSize;

        public Point FormLocation { get; set; } = Common.DEFAULT_FORM_LOCATION;
        // Read when used: the main window sets DEFAULT_FORM_SIZE after the settings are loaded.
        public Size FormSize
        {
            get { return msizFormSize ?? Common.DEFAULT_FORM_SIZE; }
            set { msizFormSize = value; }
        }
        public bool FormMaximized { get; set; }
        // The day of the month of the last check for a new version; 0 = never.
        public int LastUpdateCheckDay { get; set; }
    }
}
