using System.Windows.Forms;

namespace SSViewer
{
    /// <summary>
    /// Declares no members, so it behaves exactly as a TabControl does.
    /// </summary>
    class TabControlNF : TabControl
    {
    }
}
