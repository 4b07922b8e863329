/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;

using Microsoft.Win32;

using ValneFen.YBProgram;


namespace ValneFen.TreeNodeSet
{
    class YBTreeNodeOperate
    {
        public YBTreeNodeOperate()
        {

        }
    }
}
