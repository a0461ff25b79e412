/*
 * Implements the main window of a hosts-file editor. It lists the files whose names begin with
 * "hosts" or "HOSTS" in the system etc folder and parses the selected one into itemList, a list of
 * HostGroup objects that each hold HostItem entries. It draws that list into the grid and lets the
 * user change it, then writes it back to disk. Each grid row's Tag points at its model object, so
 * menu and edit handlers change the model through the tag or through Utils, and then call
 * RenderHostItem to rebuild the grid. btn_save_Click writes text that parseHosts reads back. The
 * methods share itemList, the static rowIndex counter, the isRender flag and the groups and
 * encoding combos, which parseHosts rebuilds each time it runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;


namespace hostool
{
    public partial class Form1 : CCWin.Skin_Metro
    {
        /// <summary>
        /// Resolves to the drivers\etc folder under the system directory. It ends in a backslash so
        /// that a bare file name can be appended, as in etc + host.Name.
        /// </summary>
        public static string etc = Environment.SystemDirectory + @"\drivers\etc\";
        /// <summary>
        /// Global id counter shared by every parse. It never resets, so ids keep rising across
        /// reloads: the first parse gives the default group 100000 and the first item 100001.
        /// </summary>
        public static int rowIndex = 100000;
        /// <summary>
        /// The model currently shown and saved. The grid rows, move menus, Utils calls and EditForm
        /// all work on this list, and it is replaced whenever a file is reparsed.
        /// </summary>
        public List<HostGroup> itemList;

        /// <summary>
        /// Set for the whole length of RenderHostItem so that tables_CellValueChanged ignores the
        /// values written while rows are built, and only reacts to user edits.
        /// </summary>
        public static bool isRender = false;

        public static string appName = "Hostool";
        public static string appVersion = "1.3";//匹配版本更新文件

        /// <summary>
        /// Built by SetRowStyle during Load. They are kept apart from the grid styles set in the
        /// designer.
        /// </summary>
        private DataGridViewCellStyle m_RowStyleNormal;
        private DataGridViewCellStyle m_RowStyleAlternate;

        public Form1()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 设置行样式
        /// </summary>
        private void SetRowStyle()
        {
            // A failure here is only written to the console, so Load goes on without these styles.
            try
            {

                //普通行样式
                m_RowStyleNormal = new DataGridViewCellStyle();
                m_RowStyleNormal.BackColor = Color.LightBlue; //设置普通行的背景颜色
                m_RowStyleNormal.SelectionBackColor = Color.LightSteelBlue; //设置普通行选择行的背景颜色

                //交替行样式
                m_RowStyleAlternate = new DataGridViewCellStyle();
                m_RowStyleAlternate.BackColor = Color.LightGray ;//设置交替行的背景颜色
                m_RowStyleAlternate.SelectionBackColor = Color.LightSlateGray ; //设置交替行选择行的背景颜色
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            // An exception here is shown to the user, and the form stays partly set up.
            try
            {

                // Rebuilds the window title from appVersion, so the title shows the version string
                // defined in this class.
                this.Text = "Hosts Tool - ixroro v" + appVersion;

                //UDP版本检查
                UdpHelper.Instance.Start(appName, appVersion ?? "");


                openFileDialog1.InitialDirectory = etc;

                // This must run before LoadHostsFiles, because that call may reach RenderHostItem,
                // which reads groups.SelectedItem.ToString() and needs a selection.
                groups.SelectedIndex = 0;

                LoadHostsFiles();

                // The handler is attached only after the file list is filled. Selecting the
                // default file inside LoadHostsFiles therefore does not fire it, and that method
                // calls it by hand instead.
                fileList.SelectedIndexChanged += fileList_SelectedIndexChanged;

                //设置行样式
                SetRowStyle();

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }

        }



        /// <summary>
        /// Reparses the selected file and redraws the grid. btn_reload, btn_open and LoadHostsFiles
        /// call it directly with null arguments, since it uses neither argument.
        /// </summary>
        void fileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinListBoxItem selected = fileList.SelectedItem as CCWin.SkinControl.SkinListBoxItem;

            if (selected != null)
            {
                HostFile item = selected.Tag as HostFile;
                Console.WriteLine(selected.Text);
                this.itemList = parseHosts(item);
                RenderHostItem();
            }
        }

        /// <summary>
        /// Rebuilds every grid row from itemList. Under the current group filter, each group gives
        /// one CadetBlue header row, followed by one row per item in list order, so grid order
        /// mirrors model order.
        /// </summary>
        public void RenderHostItem()
        {
            isRender = true;
            tables.Rows.Clear();

            // "全部" shows all groups. Any other entry shows only the group with exactly that name.
            String selectedGroup = groups.SelectedItem.ToString();

            if (this.itemList != null && this.itemList.Count > 0)
            {
                DataGridViewRow row = null;
                DataGridViewCell cell = null;
                ToolStripMenuItem toolItem = null;

                // The toolbar move menu is rebuilt here, but only when itemList has entries. It
                // lists only the groups that pass the current filter.
                moveMenu.Items.Clear();

                foreach (HostGroup group in itemList)
                {

                    if (selectedGroup == "全部" || group.GroupName == selectedGroup)
                    {
                        //使用分组行
                        row = new DataGridViewRow();
                        // Header rows are tagged with the HostGroup. tables_MouseDown and
                        // tables_CellValueChanged use this tag to tell them apart from item rows.
                        row.Tag = group;

                        cell = new DataGridViewTextBoxCell();
                        cell.Value = "";
                        cell.Style.BackColor = Color.CadetBlue;
                        row.Cells.Add(cell);

                        cell = new DataGridViewTextBoxCell();
                        cell.Value = group.GroupName;
                        cell.Style.ForeColor = Color.White;
                        cell.Style.BackColor = Color.CadetBlue;
                        row.Cells.Add(cell);

                        cell = new DataGridViewTextBoxCell();
                        cell.Value = "";
                        cell.Style.BackColor = Color.CadetBlue;
                        row.Cells.Add(cell);

                        cell = new DataGridViewTextBoxCell();
                        cell.Value = "";
                        cell.Style.BackColor = Color.CadetBlue;
                        row.Cells.Add(cell);

                        tables.Rows.Add(row);

                        //分组菜单
                        toolItem = new ToolStripMenuItem() { Text = group.GroupName, Tag = group };
                        // Every rebuild creates new menu items, and each one gets the same
                        // toolItem_Click handler. That handler uses the item's Text as the target
                        // group name.
                        moveMenu.Items.Add(toolItem);
                        toolItem.Click += toolItem_Click;

                        foreach (HostItem item in group.Items)
                        {

                            row = new DataGridViewRow();
                            row.Tag = item;

                            cell = new DataGridViewTextBoxCell();
                            // Status 1 is shown green as active, and status 2 red as disabled,
                            // with its other cells greyed. Status 3, a comment line, leaves the
                            // status cell empty.
                            if (item.Status == 1)
                            {
                                cell.Value = "使用中";
                                cell.Style.ForeColor = Color.Green;
                            }
                            else if (item.Status == 2)
                            {
                                cell.Value = "被禁用";
                                cell.Style.ForeColor = Color.Red;
                            }
                            else
                            {
                                cell.Value = "";
                            }
                            row.Cells.Add(cell);

                            cell = new DataGridViewTextBoxCell();
                            cell.Value = item.Domain;
                            if (item.Status == 2)
                            {
                                cell.Style.ForeColor = Color.Gray;
                            }
                            row.Cells.Add(cell);

                            cell = new DataGridViewTextBoxCell();
                            cell.Value = item.Ip;
                            if (item.Status == 2)
                            {
                                cell.Style.ForeColor = Color.Gray;
                            }
                            row.Cells.Add(cell);

                            cell = new DataGridViewTextBoxCell();
                            cell.Value = item.Desc;
                            if (item.Status == 2)
                            {
                                cell.Style.ForeColor = Color.Gray;
                            }
                            row.Cells.Add(cell);

                            tables.Rows.Add(row);


                        }
                    }

                }
            }

            isRender = false;
        }


        /// <summary>
        /// 解析hosts内容
        /// </summary>
        /// <param name="host"></param>
        public List<HostGroup> parseHosts(HostFile host)
        {
            // Reads the file line by line and sorts each line into one of three kinds: a group
            // header, an address record, or a comment. Records and comments go into whichever
            // group was last opened by a header. This method also resets the groups combo and
            // chooses the encoding combo entry.
            List<HostGroup> resultGroup = new List<HostGroup>();

            //hosts文件路径
            string hostPath = host.Path;

            //hosts编码
            Encoding fileEncoding = TxtFileEncoder.GetEncoding(hostPath);

            // The save uses the encoding combo's selection as the encoding name, so the detection
            // here sets the default for the next save.
            this.encoding.SelectedItem = fileEncoding.BodyName;

            //文件内容解析
            List<string> readText = Utils.Read(hostPath, fileEncoding);

            string[] cols = null;
            String thisLine = "";
            String lineContent = "";
            String comment = "";

            // Name of the implicit first group, which holds every line that comes before any "####
            // " header. btn_save_Click writes no header for this group, so it survives a round
            // trip.
            string groupName = "未分组";

            // Maps a group name to its group, so a repeated "#### name" header reuses the earlier
            // group.
            Dictionary<string, HostGroup> groupsByName = new Dictionary<string, HostGroup>();
            //添加没有标记分组的ip域名到此分组（放在第一位）
            HostGroup nogroup = new HostGroup() { Id = rowIndex++, GroupName = groupName, Items = new List<HostItem>() };
            // Registering the default group here makes a later "#### 未分组" header reuse this group
            // rather than create a second one.
            groupsByName.Add(groupName, nogroup);
            resultGroup.Add(nogroup);

            // Tracks the group that receives items. It changes only at "#### " headers.
            HostGroup currentGroup = nogroup;

            HostItem hostItem = null;

            // The combo is rebuilt from the file's headers, with "全部" and the default group always
            // first. Its entries double as the record of which names are already taken, as checked
            // below.
            this.groups.Items.Clear();
            this.groups.Items.Add("全部");
            
            this.groups.Items.Add(groupName);

            //匹配使用中的host域名
            Regex domainRegexUsing = new Regex(@".*\d{1,3}[.]\d{1,3}[.]\d{1,3}[.]\d{1,3}\s+\w+.?");

            //匹配禁用的host域名
            Regex domainRegexDisable = new Regex(@".+\w+\d{1,3}[.]\d{1,3}[.]\d{1,3}[.]\d{1,3}\s?.?");

            foreach (String hline in readText)
            {
                thisLine = new Regex(@"\s+").Replace(hline, " ").Trim(); //一个或多个空格都替换为一个空格
                
                // Skips blank lines and the two header lines that btn_save_Click writes. Without
                // this, each save and reload would add those lines again as comment items.
                if (string.IsNullOrWhiteSpace(thisLine) || thisLine.Contains("hosts file edited") || thisLine.Contains("last saved:"))
                {
                    continue;
                }

                hostItem = new HostItem();
                // Every line except a header becomes an item. Header lines take the continue
                // branches below before they are added to a group.
                hostItem.Id = rowIndex++;

                //状态： 1启用，2禁用，3，注释
                hostItem.Status = 3;

                // Both patterns are tested on the line with any leading '#' still in place. This
                // is how commented-out records are still recognised as records.
                if (domainRegexUsing.Match(thisLine).Success || domainRegexDisable.Match(thisLine).Success) //匹配域名记录
                {
                        //添加到当前分组
                        hostItem.GroupName = groupName;

                        if (thisLine.StartsWith("#"))
                        {
                            hostItem.Status = 2;
                            thisLine = thisLine.Substring(1).Trim();
                        }
                        else
                        {
                            hostItem.Status = 1;
                        }
                        
                        lineContent = thisLine;
                        comment = "";

                        if (thisLine.Contains("#"))
                        {
                            lineContent = thisLine.Split('#')[0];
                            comment = thisLine.Split('#')[1];
                        }
                        

                        cols = lineContent.Split(' ');

                        // This is tested again on the stripped line. A match reads the address
                        // first and the domain second. Only when the first pattern fails does the
                        // second branch run, which reads the domain from cols[0] and the address
                        // from cols[1].
                        if (domainRegexUsing.Match(thisLine).Success)
                        {
                            hostItem.Ip = cols[0].Trim();
                            hostItem.Domain = cols[1].Trim();
                        }
                        else if (domainRegexDisable.Match(thisLine).Success)
                        {
                            hostItem.Ip = cols.Length > 1 ? cols[1].Trim() : "";
                            hostItem.Domain = cols[0].Trim();
                        }

                        hostItem.Desc = comment;

                    }
                    else
                    {
                        //匹配分组行 "#### 未分组"
                        if (thisLine.StartsWith("#### "))
                        {
                            // "#### dev" gives the group name "dev". The five-character prefix is
                            // removed and the rest is trimmed.
                            groupName = thisLine.Substring(5).Trim();

                            //去掉重复的
                            if (this.groups.Items.Contains(groupName))
                            {
                                HostGroup existing;
                                if (groupsByName.TryGetValue(groupName, out existing))
                                {
                                    currentGroup = existing;
                                }
                                continue;
                            }

                            // A new name is added to the combo, the dictionary and the result list
                            // together, which keeps all three in step for later duplicate checks.
                            this.groups.Items.Add(groupName);

                            currentGroup = new HostGroup() { Id = rowIndex++, GroupName = groupName, Items = new List<HostItem>() };
                            groupsByName.Add(groupName, currentGroup);
                            resultGroup.Add(currentGroup);

                            continue;

                        }

                        // Every other line becomes a status-3 comment item, with all '#'
                        // characters removed from its text. On save it is written back as "# "
                        // followed by that text.
                        hostItem.GroupName = groupName;
                        hostItem.Desc = thisLine.Replace("#", "").Trim();

                    }

                    //添加到分组数据列表
                    currentGroup.Items.Add(hostItem);

            }

            // Resets the filter to "全部" after the rebuild, so a newly loaded file always shows all
            // groups.
            this.groups.SelectedIndex = 0;


            return resultGroup;
        }

        /// <summary>
        /// 加载hosts列表
        /// </summary>
        public void LoadHostsFiles()
        {
            //读取文件
            DirectoryInfo dirs = new DirectoryInfo(etc);

            // If the folder is missing, nothing is listed and itemList stays as it was.
            if (dirs.Exists)
            {
                FileInfo[] fileInfos = dirs.GetFiles();

                HostFile item = null;

                CCWin.SkinControl.SkinListBoxItem skinItem = null;
                CCWin.SkinControl.SkinListBoxItem selectedFile = null;

                foreach (FileInfo fileInfo in fileInfos)
                {
                    // The prefix test is case-sensitive, so it matches names starting with "hosts"
                    // or "HOSTS" but not "Hosts". Backups named "hosts.xxx" are also listed.
                    if (fileInfo.Name.StartsWith("hosts") || fileInfo.Name.StartsWith("HOSTS"))
                    {
                        item = new HostFile();
                        item.Name = fileInfo.Name;
                        item.Path = fileInfo.FullName;
                        item.File = fileInfo;

                        // Using compares the name without regard to case. The default selection
                        // below needs the exact lowercase name.
                        item.Using = fileInfo.Name.Equals("hosts", StringComparison.InvariantCultureIgnoreCase);

                        skinItem = new CCWin.SkinControl.SkinListBoxItem() { Text = item.Name, Tag = item };
                        fileList.Items.Add(skinItem);

                        // Only the exact file name "hosts" is selected by default. If none exists,
                        // nothing is parsed at startup and the grid stays empty.
                        if (fileInfo.Name == "hosts")
                        {
                            selectedFile = skinItem;
                        }

                    }
                }

                // Each call appends to fileList without clearing it, so calling this method again
                // would list every file twice.
                if (selectedFile != null)
                {
                    fileList.SelectedItem = selectedFile;
                    fileList_SelectedIndexChanged(null, null);
                }

            }
        }

        private void btn_open_dir_Click(object sender, EventArgs e)
        {
            // Opens the etc folder in the shell's default handler for folders.
            Process.Start(etc);
        }


        private void tables_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            
        }

        private void groups_DropDownClosed(object sender, EventArgs e)
        {
            
            RenderHostItem();
        }

        private void toolItem_Click(object sender, EventArgs e)
        {
            //菜单
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // The target group is found by name, using the menu item's Text rather than its
                // Tag.
                String groupName = item.Text;

                object tag = null;

                foreach (DataGridViewRow row in tables.SelectedRows)
                {
                    tag = row.Tag;

                    if (tag is HostItem)
                    {
                        HostItem hostItem = (HostItem)tag;

                        if (hostItem != null)
                        {
                            // Only rows tagged with a HostItem are moved. Selected group header
                            // rows are skipped.
                            Utils.MoveToHostItem(this.itemList, hostItem, groupName);
                        }
                        
                    }
                }

                RenderHostItem(); 
            }
        }

        private void mitem_active_Click(object sender, EventArgs e)
        {
            object tag = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                tag = row.Tag;

                // Group rows are skipped. A status-3 comment item can be switched to status 1 here
                // when it is selected, even though the context menu disables this action for such
                // rows.
                if (tag is HostItem)
                {
                    HostItem item = (HostItem)tag;

                    if (item != null)
                    {
                        item.Status = 1;
                    }

                }
            }

            RenderHostItem();
        }

        private void mitem_disable_Click(object sender, EventArgs e)
        {
            object tag = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                tag = row.Tag;

                if (tag is HostItem)
                {
                    HostItem item = (HostItem)tag;

                    if (item != null)
                    {
                        item.Status = 2;
                    }

                }
            }

            RenderHostItem();
        }

        private void mitem_edit_Click(object sender, EventArgs e)
        {
            object row_item = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                row_item = row.Tag;

                if (row_item is HostItem)
                {
                    HostItem item = (HostItem)row_item;

                    if (item != null)
                    {
                        // Edits only the first selected item, because of the break below. The
                        // dialog gets the whole itemList as well as the item.
                        EditForm f = new EditForm(this.itemList, item);
                        f.ShowDialog(this);
                        RenderHostItem();
                        break;
                    }

                }
            }

           
        }

        private void mitem_add_Click(object sender, EventArgs e)
        {
            // Passing null as the item is how the add action differs from edit. The grid is
            // rebuilt whatever the dialog's result.
            EditForm f = new EditForm(this.itemList, null);
            f.ShowDialog(this);
            RenderHostItem();
        }

        private void mitem_del_Click(object sender, EventArgs e)
        {
            object row_item = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                row_item = row.Tag;

                if (row_item is HostItem)
                {
                    HostItem item = (HostItem)row_item;

                    if (item != null)
                    {
                        DialogResult drOk = MessageBox.Show(this, "你确定要删除此项吗？", "警告",
                                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        
                        // 如果单击的是确认按钮，则继续执行删除操作
                        if (drOk != DialogResult.OK) break;

                        // Only the first selected HostItem is deleted, after one confirmation.
                        // Choosing Cancel leaves the loop with nothing deleted.
                        Utils.DelHostItem(this.itemList, item);
                        break;
                    }

                }
            }

            // Runs on both paths, so a cancelled delete still redraws the grid.
            RenderHostItem();
        }


        private void btn_active_Click(object sender, EventArgs e)
        {
            mitem_active_Click(sender, e);
        }

        private void btn_disable_Click(object sender, EventArgs e)
        {
            mitem_disable_Click(sender, e);
        }

        private void btn_reload_Click(object sender, EventArgs e)
        {
            // Rereads the selected file from disk and drops any unsaved changes in itemList.
            fileList_SelectedIndexChanged(null, null);

        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            HostFile host = new HostFile();

            // Names the file after the current time, for example "hosts.0315143005" at 14:30:05 on
            // 15 March. Two clicks within the same second would produce the same name.
            host.Name =  "hosts." + DateTime.Now.ToString("MMddHHmmss"); 
            host.Path = etc + host.Name;

            FileInfo file = new FileInfo(host.Path);
            host.File = file;

            host.Using = false;

            fileList.Items.Add(new CCWin.SkinControl.SkinListBoxItem() { Text = host.Name, Tag = host });

            // Setting the index fires fileList_SelectedIndexChanged, which parses the path. This
            // happens before the file is created below.
            fileList.SelectedIndex = fileList.Items.Count - 1;

            if (!file.Exists)
            {
                // Dispose closes the stream that Create returns, so the empty file is not left
                // open.
                file.Create().Dispose();
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinListBoxItem selected = fileList.SelectedItem as CCWin.SkinControl.SkinListBoxItem;
            // Saves only when a file is selected and a model has been parsed.
            if (selected == null || itemList == null) return;
            HostFile item = selected.Tag as HostFile;
            FileInfo file = item.File;


            StringBuilder sb = new StringBuilder();
            sb.AppendLine("# hosts file edited by Hostool version " + appVersion + " (Author ixroro, admin@hostedit.example)");
            // The "\r\n" inside the format string is copied literally, which leaves a blank line
            // after the timestamp. parseHosts later skips both of these header lines.
            sb.AppendLine("# last saved: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"+ "\r\n"));

            foreach (HostGroup group in itemList)
            {
                // The default group gets no header, so its items stay at the top, where parseHosts
                // puts header-less lines. Each other group starts with a blank line and then "####
                // name".
                if (group.GroupName != "未分组")
                {
                    sb.AppendLine("\r\n#### " + group.GroupName);
                }
                    
                foreach (HostItem host in group.Items)
                {
                    if (host.Status == 1)
                    {
                        // Address and domain go through Utils.FixedLength with widths 16 and 32.
                        // An empty description adds no "#" part.
                        sb.AppendLine(string.Format("{0}     {1} {2}", Utils.FixedLength(host.Ip, 16), Utils.FixedLength(host.Domain, 32),
                         String.IsNullOrWhiteSpace(host.Desc) ? "" : ("# " + host.Desc)));
                    }
                    else if (host.Status == 2)
                    {
                        // The domain width here is 30, two less than for active lines, matching
                        // the length of the "# " prefix that marks the line as disabled.
                        sb.AppendLine(String.Format("# {0}     {1} {2}", Utils.FixedLength(host.Ip, 16), Utils.FixedLength(host.Domain, 30),
                         String.IsNullOrWhiteSpace(host.Desc) ? "" : ("# " + host.Desc)));
                    }
                    else if (host.Status == 3)
                    {
                        // Comment items are written back as "# " followed by their text. Empty
                        // text still produces a line containing only "# ".
                        sb.AppendLine("# " + host.Desc);
                    }


                }
            }


            // Writes using the encoding name chosen in the combo, which parseHosts set from the
            // detected encoding unless the user changed it.
            Utils.Write(file.FullName, sb.ToString(), encoding.SelectedItem.ToString());
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_open_Click(object sender, EventArgs e)
        {
            DialogResult fileDialog = openFileDialog1.ShowDialog();

            if (fileDialog == DialogResult.OK)
            {
                string filePath = openFileDialog1.FileName.Trim();

                HostFile host = null;
                bool hasOpened = false;

                //判断文件是否已经打开
                foreach (CCWin.SkinControl.SkinListBoxItem listItem in fileList.Items)
                {
                    host = listItem.Tag as HostFile;
                    // Compares paths without regard to case, so reopening an already listed file
                    // only selects it.
                    if (string.Equals(host.Path, filePath, StringComparison.CurrentCultureIgnoreCase))
                    {
                        hasOpened = true;
                        fileList.SelectedItem = listItem;
                        MessageBox.Show(this, "此文件已打开");
                        break;
                    }
                }

                if (!hasOpened)
                {
                    // Files opened from elsewhere keep their full path. Unlike files in etc, their
                    // path is not rebuilt from etc + name.
                    FileInfo file = new FileInfo(filePath);

                    host = new HostFile();
                    host.Name = file.Name;
                    host.Path = file.FullName;
                    host.File = file;

                    host.Using = false;

                    fileList.Items.Add(new CCWin.SkinControl.SkinListBoxItem() { Text = host.Name, Tag = host });
                    fileList.SelectedIndex = fileList.Items.Count - 1;
                }

                // Reparses the selected file whichever branch ran. For a new entry, setting
                // SelectedIndex above has already fired the selection handler once.
                fileList_SelectedIndexChanged(null, null);


            }
        }

        private void tables_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        private void tables_MouseDown(object sender, MouseEventArgs e)
        {
            //设置行选中
            int row_index = tables.HitTest(e.X, e.Y).RowIndex;
            int maxRows = tables.Rows.Count - 1;
            // A click on the header, or below the last row, disables every row action. The menu
            // then offers only the add action.
            if (e.Y <= tables.ColumnHeadersHeight || row_index < 0 || row_index > maxRows)
            {
                mitem_active.Enabled = false;
                mitem_disable.Enabled = false;
                mitem_moveto.Enabled = false;

                mitem_up.Enabled = false;
                mitem_down.Enabled = false;

                mitem_edit.Enabled = false;
                mitem_del.Enabled = false;
                return;
            }

            // Clears any other selection so that right-click actions apply to the row under the
            // pointer, since SelectedRows drives every handler.
            foreach (DataGridViewRow row in tables.Rows)
            {
                row.Selected = false;
            }

            tables.Rows[row_index].Selected = true;

            // The submenu is cleared before the row type is checked, so group rows and header
            // clicks leave it empty.
            mitem_moveto.DropDownItems.Clear();

            object row_item = tables.Rows[row_index].Tag;

            // Group header rows cannot be changed through this menu. They are renamed only by
            // editing their name cell.
            if (row_item is HostGroup)
            {
                mitem_active.Enabled = false;
                mitem_disable.Enabled = false;
                mitem_moveto.Enabled = false;
                mitem_up.Enabled = false;
                mitem_down.Enabled = false;

                mitem_edit.Enabled = false;
                mitem_del.Enabled = false;

                return;
            }

            if (row_item is HostItem)
            {
                HostItem item = (HostItem)row_item;

                if (item != null)
                {
                    mitem_edit.Enabled = true;
                    mitem_del.Enabled = true;

                    // Only disabled items can be activated, and only active items disabled. A
                    // status-3 comment item gets neither option.
                    mitem_active.Enabled = item.Status == 2;
                    mitem_disable.Enabled = item.Status == 1;
                    mitem_moveto.Enabled = true;

                    // Whether an item can move up or down is decided by Utils from its place in
                    // the whole model, not in the filtered grid.
                    mitem_up.Enabled = Utils.isMoveUpEnable(itemList, item);
                    mitem_down.Enabled = Utils.isMoveDownEnable(itemList, item);


                    // This submenu is built from every group, whatever the filter, minus the
                    // item's own group. The toolbar moveMenu lists only the groups currently
                    // shown.
                    foreach (HostGroup group in this.itemList)
                    {
                        if (group.GroupName != item.GroupName)
                        {
                            ToolStripMenuItem toolItem = new ToolStripMenuItem() { Text = group.GroupName, Tag = group };
                            mitem_moveto.DropDownItems.Add(toolItem);
                            toolItem.Click += toolItem_Click;
                        }
                    }
                }
            }
        }

        private void btn_moveto_Click(object sender, EventArgs e)
        {
            if (tables.SelectedRows.Count > 0)
            {
                // The point is in form coordinates, so the menu opens at that fixed spot. Nothing
                // happens with no selection.
                moveMenu.Show(this, new Point(355, 53));
            }
        }

        private void mitem_up_Click(object sender, EventArgs e)
        {
            HostItem hostItem = null;

            object row_item = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                row_item = row.Tag;

                if (row_item is HostItem)
                {
                    hostItem = (HostItem)row_item;

                    if (hostItem != null)
                    {
                        // The first grid row is always a group header, so an item row always has
                        // an index of 1 or more. Utils.MoveRow decides the move within itemList.
                        if (row.Index >= 1)
                        {
                            Utils.MoveRow(itemList, hostItem, -1);
                        }
                        
                    }

                }
            }

            RenderHostItem(); 
        }

        private void mitem_down_Click(object sender, EventArgs e)
        {
            HostItem hostItem = null;

            object row_item = null;

            foreach (DataGridViewRow row in tables.SelectedRows)
            {
                row_item = row.Tag;

                if (row_item is HostItem)
                {
                    hostItem = (HostItem)row_item;

                    if (hostItem != null)
                    {
                        // Moves the item down by one within itemList. The same index check as for
                        // moving up applies.
                        if (row.Index >= 1)
                        {
                            Utils.MoveRow(itemList, hostItem, 1);
                        }
                    }

                }
            }

            RenderHostItem(); 
        }

        private void tables_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Without this check, the values written during RenderHostItem would reach the model
            // as if the user had typed them.
            if (!isRender)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = tables.Rows[e.RowIndex];
                    if (row == null) return;

                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[e.ColumnIndex];
                    if (cell != null)
                    {
                        object row_item = row.Tag;

                        if (row_item != null)
                        {
                            string new_value = cell.Value.ToString();
                            // Column 1 of a header row holds the group name. Renaming it updates
                            // the combo entry in place, the group itself and each item's
                            // GroupName, so filtering and moves still match.
                            if (row_item is HostGroup && e.ColumnIndex == 1)
                            {
                                HostGroup hostGroup = (HostGroup)row_item;
                                // This relies on the old name being in the combo. IndexOf returns
                                // -1 for a missing name, and that index would throw.
                                groups.Items[groups.Items.IndexOf(hostGroup.GroupName)] = new_value;
                                hostGroup.GroupName = new_value;
                                hostGroup.Items.ForEach(hostItem => hostItem.GroupName = new_value);
                            }
                            else if (row_item is HostItem)
                            {
                                HostItem hostItem = (HostItem)row_item;

                                // Columns 1 to 3 map to Domain, Ip and Desc. Column 0, status, is
                                // read-only in the designer.
                                if (e.ColumnIndex == 1)
                                {
                                    hostItem.Domain = new_value;
                                }
                                else if (e.ColumnIndex == 2)
                                {
                                    hostItem.Ip = new_value;
                                }
                                else if (e.ColumnIndex == 3)
                                {
                                    hostItem.Desc = new_value;
                                }
                            }

                        }

                        // The rebuild is posted to run after this handler returns, so the grid is
                        // not cleared while it is still handling the edit.
                        BeginInvoke(new Action(RenderHostItem));

                    }
                }

            }
           

        }

        private void tables_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
           
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            AboutForm f = new AboutForm();
            f.ShowDialog(this);
        }

        private void mitem_use_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinListBoxItem selected = fileList.SelectedItem as CCWin.SkinControl.SkinListBoxItem;

            if (selected != null)
            {
                String replace_name = selected.Text;

                //原来hosts文件
                HostFile hostfile = null;

                // First step of the swap: the current "hosts" is renamed to a timestamped backup,
                // freeing the name before the chosen file takes it.
                foreach (CCWin.SkinControl.SkinListBoxItem item in fileList.Items)
                {
                    hostfile = (HostFile)item.Tag;
                    if (hostfile.Name == "hosts")
                    {
                        hostfile.Name = "hosts." + DateTime.Now.ToString("MMddHHmmss");
                        hostfile.Path = etc + hostfile.Name;
                        hostfile.File.MoveTo(hostfile.Path);

                        item.Text = hostfile.Name;
                        break;
                    }
                }

                //新文件重命名为hosts
                foreach (CCWin.SkinControl.SkinListBoxItem item in fileList.Items)
                {
                    // Second step: the selected entry, matched by its old display name, is moved
                    // to etc\hosts and relabelled.
                    hostfile = (HostFile)item.Tag;
                    if (hostfile.Name == replace_name)
                    {
                        hostfile.Name = "hosts";
                        hostfile.Path = etc + hostfile.Name;
                        hostfile.File.MoveTo(hostfile.Path);

                        item.Text = hostfile.Name;
                        break;
                    }
                }
            }
        }

        private void mitem_bak_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinListBoxItem selected = (CCWin.SkinControl.SkinListBoxItem) fileList.SelectedItem;

            if (selected != null)
            {
                HostFile host = (HostFile)selected.Tag;

                InputForm form = new InputForm(host);
                form.ShowDialog(this);

                //更改文件名
                if (host.Name != "hosts")
                {
                    // Reads host.Name after InputForm closes. If it is no longer "hosts", the file
                    // is moved to etc plus that name, and the list entry is relabelled.
                    host.Path = etc + host.Name;
                    host.File.MoveTo(host.Path);
                    selected.Text = host.Name;
                }

            }
        }

        private void fileList_MouseDown(object sender, MouseEventArgs e)
        {
            // With 20-pixel items e.Y = 45 gives the third visible item; TopIndex is the first
            // visible one.
            int itemIndex = e.Y / fileList.ItemHeight + fileList.TopIndex;
            // Maps the pointer to an item from the fixed item height. With 20-pixel items, e.Y =
            // 45 and TopIndex = 0 give index 2.
            if (itemIndex < fileList.Items.Count)
            {
                CCWin.SkinControl.SkinListBoxItem item = fileList.Items[itemIndex];
                if (item != null)
                {
                    string file_name = item.Text;

                    // "Use" is offered only for files other than "hosts", and "Backup" only for
                    // "hosts" itself. This means the swap in mitem_use_Click always has two
                    // different files to work with.
                    mitem_use.Enabled = file_name != "hosts";
                    mitem_bak.Enabled = file_name == "hosts";
                }
            }
        }

        private void fileList_MouseUp(object sender, MouseEventArgs e)
        {
            int itemIndex = e.Y / fileList.ItemHeight + fileList.TopIndex;
            // A right-click below the last item hides the file menu, so it never opens for empty
            // space.
            if (itemIndex >= fileList.Items.Count)
            {
                fileMenu.Hide();
            }
        }

    }
}
