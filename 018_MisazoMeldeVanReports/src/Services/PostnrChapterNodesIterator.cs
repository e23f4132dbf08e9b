/*
 * A tree-list operation visited once per node that adds the Guid in the "Id" column of each
 * checked node to CheckedKeys.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Reports.Services;
public class PostnrChapterNodesIterator : TreeListOperation
{
    public readonly List<Guid> CheckedKeys = [];
    public override void Execute(TreeListNode node)
    {
        if (node.CheckState == CheckState.Checked)
        {
            CheckedKeys.Add((Guid)node["Id"]);
        }
    }
}
