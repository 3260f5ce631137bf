/*
 * TabPageNF derives from TabPage and adds no members, so it behaves as a plain TabPage.
 */
using System.Windows.Forms;

namespace SSViewer
{
    class TabPageNF : TabPage
    {
    }
}
