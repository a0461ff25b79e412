/*
 * Shows an about box titled with Form1.appName and Form1.appVersion.
 */
namespace hostool
{
    public partial class AboutForm : CCWin.Skin_Metro
    {
        public AboutForm()
        {
            InitializeComponent();
            lbl_name.Text = Form1.appName + " v" + Form1.appVersion;
        }
    }
}
