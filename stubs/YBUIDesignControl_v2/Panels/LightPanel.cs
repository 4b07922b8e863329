// Stand-in for the maker's YBUIDesignControl_v2 library: Panels.LightPanel, a plain panel
// (ValneFen only declares a field of this type).
using System.Windows.Forms;

namespace YBUIDesignControl_v2.Panels
{
    public class LightPanel : Panel
    {
    }
}
