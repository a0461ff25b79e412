/*
 * Fills a dialog from the caller's group list and, on OK, writes the trimmed domain, IP and
 * description into a HostItem held in one group's Items. The groups list and the item are the
 * caller's own objects, so every change made here is already visible to the caller. A new entry
 * takes its Id from Form1.rowIndex, which is then increased by one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace hostool
{
    /// <summary>
    /// Adds an entry (item null) or edits one, with its group chosen from groups.
    /// </summary>
    public partial class EditForm : CCWin.Skin_Metro
    {
        private List<HostGroup> groups;
        private HostItem item;

        public EditForm(List<HostGroup> groups, HostItem item)
        {
            InitializeComponent();
            this.groups = groups;
            this.item = item;

            foreach (HostGroup group in groups)
            {
                cmb_group.Items.Add(group.GroupName);
            }
            // Setting index 0 throws ArgumentOutOfRangeException when groups is empty, so the
            // caller must pass at least one group.
            cmb_group.SelectedIndex = 0;

            if (item != null)
            {
                this.Text = "编辑";
                // The combo lists the groups in list order, so a group's list index is also its
                // combo index.
                cmb_group.SelectedIndex = groups.IndexOf(Utils.GroupOf(groups, item));
                txt_domain.Text = item.Domain;
                txt_ip.Text = item.Ip;
                txt_desc.Text = item.Desc;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Input that is only whitespace counts as empty, and returning without setting
            // DialogResult keeps the dialog open.
            if (txt_domain.Text.Trim() == "" || txt_ip.Text.Trim() == "")
            {
                MessageBox.Show(this, "域名和IP地址不能为空");
                return;
            }

            HostGroup group = groups[cmb_group.SelectedIndex];
            if (item == null)
            {
                //新增到所选分组的末尾
                item = new HostItem() { Id = Form1.rowIndex++, Status = 1, GroupName = group.GroupName };
                group.Items.Add(item);
            }
            else if (Utils.GroupOf(groups, item) != group)
            {
                // The entry goes to the end of the chosen group; keeping the same group leaves its
                // position alone.
                Utils.MoveToHostItem(groups, item, group.GroupName);
            }

            item.Domain = txt_domain.Text.Trim();
            item.Ip = txt_ip.Text.Trim();
            item.Desc = txt_desc.Text.Trim();

            this.DialogResult = DialogResult.OK;
        }
    }
}
