namespace FGWS
{
    using System.Windows.Forms;

    /// <summary>
    /// List item of the metabolite list that keeps its tblMetabolism row.
    /// </summary>
    public class MetListViewItem : ListViewItem
    {
        public FGWS_DataSet.tblMetabolismRow metRow;

        public MetListViewItem(string[] items) : base(items)
        {
        }
    }
}
