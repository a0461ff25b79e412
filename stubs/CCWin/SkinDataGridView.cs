// Stand-in for the CSkin skin library's SkinDataGridView, which no registry serves: a plain
// DataGridView whose skin properties only keep their values.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinDataGridView : DataGridView
    {
        public Font ColumnFont { get; set; }
        public Color ColumnSelectBackColor { get; set; }
        public Color ColumnSelectForeColor { get; set; }
        public Font HeadFont { get; set; }
        public Color HeadSelectForeColor { get; set; }
        public Color SkinGridColor { get; set; }
        public Image TitleBack { get; set; }
        public Color TitleBackColorBegin { get; set; }
        public Color TitleBackColorEnd { get; set; }
    }
}
