// Stand-in for the CSkin skin library's Skin_Metro, which no registry serves: a plain Form whose
// skin properties only keep their values.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class Skin_Metro : Form
    {
        public Font CaptionFont { get; set; }
        public bool TitleCenter { get; set; }
        public Color TitleColor { get; set; }
    }
}
