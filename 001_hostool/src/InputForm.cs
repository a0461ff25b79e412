using System;
using System.Windows.Forms;

namespace hostool
{
    /// <summary>
    /// Asks for a new name for host; OK sets host.Name, Cancel leaves it as it was.
    /// </summary>
    public partial class InputForm : CCWin.Skin_Metro
    {
        private HostFile host;

        public InputForm(HostFile host)
        {
            InitializeComponent();
            this.host = host;
            txt_name.Text = host.Name;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show(this, "文件名不能为空");
                return;
            }

            host.Name = txt_name.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
