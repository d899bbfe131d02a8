using System.Windows.Forms;

namespace XbmcMediaMove
{
    // The main window's task list.
    public class TaskListView : ListView
    {
    }
}
