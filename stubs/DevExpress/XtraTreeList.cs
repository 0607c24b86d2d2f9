// Stand-in for DevExpress.XtraTreeList.TreeList (DevExpress WinForms suite; no registry serves it):
// the base of the unfinished BarcodeTreeList, here a plain Windows Forms tree view.
namespace DevExpress.XtraTreeList
{
    public class TreeList : System.Windows.Forms.TreeView
    {
    }
}
