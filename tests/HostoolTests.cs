/*
 * Drives hostool's Form1 from xUnit by reaching its private controls and handlers through
 * reflection, working against a sample hosts file in a fresh temp folder that the static Form1.etc
 * points at. A test calls Start to create and show a form. It then clicks toolbar and menu items,
 * sets grid cells or calls handlers, and reads the grid back as "status|domain|ip|description"
 * strings; a group header reads as "|name||". Dialogs that block a click are answered by Answer's
 * timer, which hands each new top dialog to the next Press action. Parallel runs are off for the
 * assembly because Form1.etc is static and Answer scans every open form of the process.
 */
using hostool;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives Form1 as Program starts it, with Form1.etc pointed at a temp folder. Modal dialogs are
    /// answered by a timer while the click that opens them runs.
    /// </summary>
    public class HostoolTests : IDisposable
    {
        /// <summary>
        /// Sample has one line before any "####" header, a dev group with a described entry, a
        /// commented-out entry and a bare one, and a prod group. SampleRows is how the grid is
        /// expected to show it: lines before the first header fall under 未分组, lines starting with
        /// "# " are 被禁用, a trailing "# text" becomes the description, and each group opens with its
        /// header row.
        /// </summary>
        private const string Sample = "127.0.0.1       localhost\r\n\r\n#### dev\r\n10.0.0.1   dev.example.com   # 开发机\r\n"
            + "# 10.0.0.2   test.example.com  # 测试机\r\n10.0.0.3   api.example.com\r\n\r\n#### prod\r\n12.2.3.4   www.example.com\r\n";
        private static readonly string[] SampleRows = {
            "|未分组||", "使用中|localhost|127.0.0.1|",
            "|dev||", "使用中|dev.example.com|10.0.0.1|开发机", "被禁用|test.example.com|10.0.0.2|测试机", "使用中|api.example.com|10.0.0.3|",
            "|prod||", "使用中|www.example.com|12.2.3.4|" };

        /// <summary>
        /// The folder ends in a slash because every path here is etc + a file name.
        /// </summary>
        private readonly string etc = Path.Combine(Path.GetTempPath(), "hostool-" + Guid.NewGuid().ToString("N")) + "/";
        private Form1 form;

        /// <summary>
        /// The folder and its hosts file exist before any form is made. Form1.etc is set before
        /// Start, so the new form lists this folder.
        /// </summary>
        public HostoolTests()
        {
            Directory.CreateDirectory(etc);
            File.WriteAllText(etc + "hosts", Sample);
            Form1.etc = etc;
        }

        /// <summary>
        /// Recursive delete also takes the backups and new files that the tests create.
        /// </summary>
        public void Dispose()
        {
            form?.Dispose();
            Directory.Delete(etc, true);
        }

        /// <summary>
        /// DoEvents handles the messages queued by showing the form, so the list and grid are
        /// filled before a test reads them.
        /// </summary>
        private void Start()
        {
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name. A wrong name makes GetField return null
        /// and the call fail.
        /// </summary>
        private T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a private event handler directly with the given sender and arguments, for events
        /// the test cannot raise as a user would.
        /// </summary>
        private void Call(string handler, object sender, EventArgs e)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, e });
        }

        private void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        private DataGridView Grid
        {
            get { return Get<DataGridView>("tables"); }
        }

        private ListBox Files
        {
            get { return Get<ListBox>("fileList"); }
        }

        /// <summary>
        /// Null cells read as "" and every cell is trimmed, so padded text from a saved file
        /// compares equal to SampleRows.
        /// </summary>
        private string[] Rows()
        {
            return Grid.Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(cell => (cell.Value ?? "").ToString().Trim())))
                .ToArray();
        }

        /// <summary>
        /// Right-clicks a grid row as tables_MouseDown sees it: selects it and sets the menu.
        /// </summary>
        private void SelectRow(int index)
        {
            // The y places the pointer 10 pixels into the given visible row, taking 25 pixels for
            // the column header and 23 per row; index 4 gives 25 + 92 + 10 = 127. Because the y is
            // measured from the top of the view, after scrolling the index counts from the first
            // visible row.
            Call("tables_MouseDown", Grid, new MouseEventArgs(MouseButtons.Right, 1, 10, 25 + 23 * index + 10, 0));
        }

        private string[] FileNames()
        {
            return Files.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// Runs act and hands the top modal dialog to the next answer each time it changes;
        /// returns the dialogs answered.
        /// </summary>
        private static List<Form> Answer(Action act, params Action<Form>[] answers)
        {
            List<Form> seen = new List<Form>();
            // This is the Windows Forms timer, which ticks from the message loop. A modal dialog's
            // own loop keeps it ticking while act is blocked inside the click.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // A dialog is taken only when it differs from the last one taken, so a dialog
                // still closing is not handed out twice. When a message box closes and its parent
                // dialog comes back to the top, the parent is taken again: in the add test,
                // dialogs[0] and dialogs[2] are the same form. Once every answer is used, later
                // dialogs are left alone.
                if (dialog != null && dialog != seen.LastOrDefault() && seen.Count < answers.Length)
                {
                    seen.Add(dialog);
                    // BeginInvoke queues the answer on the dialog's thread with the dialog as its
                    // argument, so it runs after this tick returns.
                    dialog.BeginInvoke(answers[seen.Count - 1], dialog);
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // The timer is stopped in finally, so a failing act leaves no timer firing into
                // later tests.
                timer.Stop();
            }
            return seen;
        }

        /// <summary>
        /// fields comes as name and text pairs. Each control is found by Name anywhere in the
        /// dialog. The button, however, is looked up only among the dialog's direct children, by
        /// its caption.
        /// </summary>
        private static Action<Form> Press(string button, params string[] fields)
        {
            return dialog =>
            {
                for (int i = 0; i < fields.Length; i += 2)
                {
                    dialog.Controls.Find(fields[i], true)[0].Text = fields[i + 1];
                }
                dialog.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == button).PerformClick();
            };
        }

        private static string MessageText(Form messageBox)
        {
            // The text is read from the message box form's private field msgbox_text; on a form
            // without that field, GetField gives null and the call fails.
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }

        [Fact]
        public void StartListsTheHostsFilesAndShowsTheGroupsOfHosts()
        {
            // Form1 is expected to list hosts and hosts.bak but not other. The names are sorted
            // here because the list order is not what is under test.
            File.WriteAllText(etc + "hosts.bak", "");
            File.WriteAllText(etc + "other", "");
            Start();

            Assert.Equal(new[] { "hosts", "hosts.bak" }, FileNames().OrderBy(name => name));
            Assert.Equal("hosts", Files.SelectedItem.ToString());
            Assert.Equal(SampleRows, Rows());
            Assert.Equal("utf-8", Get<ToolStripComboBox>("encoding").SelectedItem);
        }

        [Fact]
        public void SelectingAnotherFileShowsItsEntriesInItsEncoding()
        {
            // This file has no entry before its first header, yet the test still expects an empty
            // 未分组 header at the top. The combo is expected to name the detected encoding gb2312,
            // although the bytes come from gbk.
            File.WriteAllBytes(etc + "hosts.gbk", Encoding.GetEncoding("gbk").GetBytes("#### 测试\r\n# 10.1.1.1 gbk.example.com # 中文说明\r\n"));
            Start();

            Files.SelectedIndex = Array.IndexOf(FileNames(), "hosts.gbk");

            Assert.Equal(new[] { "|未分组||", "|测试||", "被禁用|gbk.example.com|10.1.1.1|中文说明" }, Rows());
            Assert.Equal("gb2312", Get<ToolStripComboBox>("encoding").SelectedItem);
        }

        [Fact]
        public void NewCreatesAnEmptyTimestampedFileAndSelectsIt()
        {
            Start();
            Click("btn_new");

            string name = Files.SelectedItem.ToString();
            // The new name is "hosts." followed by ten digits, and the list then holds it beside
            // hosts.
            Assert.Matches(@"^hosts\.\d{10}$", name);
            Assert.Equal(2, Files.Items.Count);
            Assert.Equal(0, new FileInfo(etc + name).Length);
            Assert.Equal(new[] { "|未分组||" }, Rows());
        }

        [Fact]
        public void OpenListsAFileFromAnyFolderAndSelectsOneAlreadyOpen()
        {
            string other = Path.Combine(etc, "elsewhere");
            Directory.CreateDirectory(other);
            File.WriteAllText(other + "/my.txt", "50.6.7.8 my.example.com\r\n");
            // choose types a path into the dialog's one DropDown-style combo, taken as the file
            // name box, and presses Open.
            Action<Form> choose(string path) => dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press("Open")(dialog);
            };
            Start();

            Answer(() => Click("btn_open"), choose(other + "/my.txt"));
            Assert.Equal("my.txt", Files.SelectedItem.ToString());
            Assert.Equal(new[] { "|未分组||", "使用中|my.example.com|50.6.7.8|" }, Rows());

            // Opening hosts again brings a message box, dialogs[1], after the file dialog. The
            // list keeps two items and moves the selection back to hosts.
            List<Form> dialogs = Answer(() => Click("btn_open"), choose(etc + "hosts"), Press("OK"));
            Assert.Equal("此文件已打开", MessageText(dialogs[1]));
            Assert.Equal("hosts", Files.SelectedItem.ToString());
            Assert.Equal(2, Files.Items.Count);
            Assert.Equal(SampleRows, Rows());
        }

        [Fact]
        public void SaveWritesTheGroupsInTheChosenEncodingAndReadsBackTheSame()
        {
            string longDomain = new string('d', 40) + ".example.com";
            // Two lines are added: one with a description, and a disabled line holding only an
            // address.
            File.AppendAllText(etc + "hosts", "8.8.8.8 dns.google # resolver\r\n# 127.0.0.1\r\n");
            Start();
            Grid.Rows[1].Cells[1].Value = longDomain;
            Get<ToolStripComboBox>("encoding").SelectedItem = "gbk";
            Click("btn_save");

            string saved = Encoding.GetEncoding("gbk").GetString(File.ReadAllBytes(etc + "hosts"));
            Assert.StartsWith("# hosts file edited by Hostool version 1.3", saved);
            // The disabled entry is expected as "# " and the IP, padded so that the domain starts
            // 23 characters in, then the domain padded to 31 characters before "#  " and the
            // description.
            Assert.Contains("# 10.0.0.2" + new string(' ', 13) + "test.example.com" + new string(' ', 15) + "#  测试机", saved);
            // The encoding detected in the saved file must not be a UTF one, so the gbk choice
            // took effect.
            Assert.Equal(-1, TxtFileEncoder.GetEncoding(etc + "hosts").BodyName.IndexOf("utf"));

            Click("btn_reload");
            // After reload, the 52-character domain comes back whole, and the added lines land at
            // the end under prod. The address-only disabled line reads back with the address in
            // the domain column and no IP.
            Assert.Equal(SampleRows.Select(row => row.Replace("|localhost|", "|" + longDomain + "|")).Concat(new[] { "使用中|dns.google|8.8.8.8|resolver", "被禁用|127.0.0.1||" }), Rows());
            Assert.Equal("gb2312", Get<ToolStripComboBox>("encoding").SelectedItem);
        }

        [Fact]
        public void ReloadDropsUnsavedChanges()
        {
            Start();
            SelectRow(1);
            // Disabling changes only the grid, so reloading from disk brings back the saved state.
            Click("btn_disable");
            Assert.StartsWith("被禁用|localhost", Rows()[1]);

            Click("btn_reload");

            Assert.Equal(SampleRows, Rows());
        }

        [Fact]
        public void ActivateAndDisableFromTheToolbarAndTheMenu()
        {
            // Thirty entries are added under prod, taking rows 8 to 37, so the grid is tall enough
            // to scroll; e1 is row 8 and e4 is row 11.
            File.AppendAllText(etc + "hosts", string.Concat(Enumerable.Range(1, 30).Select(i => "10.1.0." + i + " e" + i + ".example.com\r\n")));
            Start();
            // Row 4 is the disabled test entry, so the menu offers activate but not disable.
            SelectRow(4);
            Assert.True(Get<ToolStripItem>("mitem_active").Enabled);
            Assert.False(Get<ToolStripItem>("mitem_disable").Enabled);
            Click("btn_active");
            Assert.StartsWith("使用中|test.example.com", Rows()[4]);

            SelectRow(3);
            Click("mitem_disable");
            Assert.StartsWith("被禁用|dev.example.com", Rows()[3]);
            // SelectRow is called again before each menu click, because it sets which menu items
            // are enabled for the row.
            SelectRow(4);
            Click("btn_disable");
            SelectRow(4);
            Click("mitem_active");
            Assert.StartsWith("使用中|test.example.com", Rows()[4]);

            // Dragged down by ten rows, a right-click acts on the row under the pointer.
            ScrollBar bar = (ScrollBar)typeof(DataGridView).GetProperty("VerticalScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Grid);
            // The thumb is moved ten row heights down, so row 10 becomes the first visible row.
            // SelectRow(1) then hits row 11, which is e4.
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 10 * Grid.Rows[0].Height) });
            SelectRow(1);
            Click("mitem_disable");
            Assert.StartsWith("被禁用|e4.example.com", Rows()[11]);
        }

        [Fact]
        public void MoveToFromTheToolbarMenuAndTheGridSubmenu()
        {
            Start();
            SelectRow(1);
            Click("btn_moveto");
            // Moving localhost to prod leaves 未分组 empty, so dev's header follows it and localhost
            // becomes the last row.
            Get<ContextMenuStrip>("moveMenu").Items.Cast<ToolStripItem>().First(item => item.Text == "prod").PerformClick();
            Assert.Equal(new[] { "|未分组||", "|dev||" }, Rows().Take(2));
            Assert.Equal("使用中|localhost|127.0.0.1|", Rows().Last());

            // After that move, row 6 is www in prod. The submenu is expected to leave out the
            // entry's own group, and moving to 未分组 puts the entry right under that header.
            SelectRow(6);
            ToolStripMenuItem submenu = Get<ToolStripMenuItem>("mitem_moveto");
            Assert.DoesNotContain("prod", submenu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            submenu.DropDownItems.Cast<ToolStripItem>().First(item => item.Text == "未分组").PerformClick();
            Assert.Equal(new[] { "|未分组||", "使用中|www.example.com|12.2.3.4|", "|dev||" }, Rows().Take(3));
        }

        [Fact]
        public void MoveUpAndDownSwapWithTheNeighbourWhereThereIsOne()
        {
            Start();
            // Row 3 is the first entry of dev, so only down is offered. Row 5, api, is dev's last
            // entry, so only up is offered. localhost is alone in its group and gets neither,
            // which keeps moves inside a group.
            SelectRow(3);
            Assert.False(Get<ToolStripItem>("mitem_up").Enabled);
            Assert.True(Get<ToolStripItem>("mitem_down").Enabled);
            Click("mitem_down");
            Assert.StartsWith("被禁用|test.example.com", Rows()[3]);
            Assert.StartsWith("使用中|dev.example.com", Rows()[4]);

            SelectRow(5);
            Assert.True(Get<ToolStripItem>("mitem_up").Enabled);
            Assert.False(Get<ToolStripItem>("mitem_down").Enabled);
            Click("mitem_up");
            Assert.StartsWith("使用中|api.example.com", Rows()[4]);

            SelectRow(1);
            Assert.False(Get<ToolStripItem>("mitem_up").Enabled || Get<ToolStripItem>("mitem_down").Enabled);
        }

        [Fact]
        public void DeleteRemovesTheEntryOnlyAfterOk()
        {
            Start();
            SelectRow(5);
            Answer(() => Click("mitem_del"), Press("Cancel"));
            Assert.Equal(SampleRows, Rows());

            SelectRow(5);
            List<Form> dialogs = Answer(() => Click("mitem_del"), Press("OK"));
            // The confirmation is read from dialogs[0], the message box itself. With OK, row 5,
            // api, is the one removed.
            Assert.Equal("你确定要删除此项吗？", MessageText(dialogs[0]));
            Assert.Equal(SampleRows.Where((row, index) => index != 5), Rows());
        }

        [Fact]
        public void EditingCellsRenamesGroupsAndChangesEntries()
        {
            Start();
            // Row 2 is dev's header, so a new name there renames the group. Row 3 is dev's first
            // entry.
            Grid.Rows[2].Cells[1].Value = "test";
            Grid.Rows[3].Cells[1].Value = "new.example.com";
            Grid.Rows[3].Cells[3].Value = "改过";
            // The IP is typed and committed with Enter, as a user does.
            Grid.CurrentCell = Grid.Rows[3].Cells[2];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = "10.9.9.9";
            typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { Keys.Enter });
            Application.DoEvents();

            Assert.Equal("|test||", Rows()[2]);
            Assert.Equal("使用中|new.example.com|10.9.9.9|改过", Rows()[3]);
            // itemList[1] is dev's group, after the ungrouped one at index 0. The checks show that
            // the model, not just the grid, took the edits.
            Assert.Equal("test", form.itemList[1].GroupName);
            Assert.Equal("10.9.9.9", form.itemList[1].Items[0].Ip);

            // The renamed group still holds its entries for the moves.
            SelectRow(4);
            Assert.True(Get<ToolStripItem>("mitem_up").Enabled);
            Click("mitem_up");
            Assert.StartsWith("被禁用|test.example.com", Rows()[3]);
        }

        [Fact]
        public void TheGroupFilterShowsOnlyTheChosenGroup()
        {
            Start();
            ToolStripComboBox groups = Get<ToolStripComboBox>("groups");
            // 全部 stands for all groups; after it come the groups in file order.
            Assert.Equal(new[] { "全部", "未分组", "dev", "prod" }, groups.Items.Cast<string>());

            groups.SelectedItem = "prod";
            // Setting SelectedItem alone is not expected to filter, so the handler that runs when
            // the drop-down closes is called directly.
            Call("groups_DropDownClosed", groups, EventArgs.Empty);
            Assert.Equal(new[] { "|prod||", "使用中|www.example.com|12.2.3.4|" }, Rows());

            groups.SelectedItem = "全部";
            Call("groups_DropDownClosed", groups, EventArgs.Empty);
            Assert.Equal(SampleRows, Rows());
        }

        [Fact]
        public void UseMakesTheChosenFileHostsAndBacksUpTheOldOne()
        {
            File.WriteAllText(etc + "hosts.work", "1.1.1.1 work.example.com\r\n");
            // Thirty empty hosts.x files make the file list scroll.
            for (int i = 0; i < 30; i++)
            {
                File.WriteAllText(etc + "hosts.x" + i, "");
            }
            Start();
            // Scrolled down, the file menu follows the file under the pointer.
            Files.TopIndex = 4;
            int top = Files.TopIndex, hosts = Array.IndexOf(FileNames(), "hosts");
            // Items are taken as 20 pixels high, counted from the top of the view. If hosts has
            // scrolled above the view, the y lands on another file instead: for hosts at index 0
            // and top 4, y = 5 hits index 4. That is why mitem_bak is expected enabled only when
            // hosts is still visible.
            Call("fileList_MouseDown", Files, new MouseEventArgs(MouseButtons.Right, 1, 5, 20 * (hosts < top ? hosts : hosts - top) + 5, 0));
            Assert.Equal(hosts >= top, Get<ToolStripItem>("mitem_bak").Enabled);

            Files.SelectedIndex = Array.IndexOf(FileNames(), "hosts.work");
            Call("fileList_MouseDown", Files, new MouseEventArgs(MouseButtons.Right, 1, 5, 20 * (Files.SelectedIndex - Files.TopIndex) + 5, 0));
            Assert.True(Get<ToolStripItem>("mitem_use").Enabled);
            Assert.False(Get<ToolStripItem>("mitem_bak").Enabled);

            // Use is expected to copy hosts.work into hosts, keep the old hosts as "hosts." with
            // ten digits, and leave no hosts.work behind.
            Click("mitem_use");

            Assert.Equal("1.1.1.1 work.example.com\r\n", File.ReadAllText(etc + "hosts"));
            string backup = FileNames().Single(name => name != "hosts" && !name.StartsWith("hosts.x"));
            Assert.Matches(@"^hosts\.\d{10}$", backup);
            Assert.Equal(Sample, File.ReadAllText(etc + backup));
            Assert.False(File.Exists(etc + "hosts.work"));
        }

        [Fact]
        public void AddAppendsAnActiveEntryToTheChosenGroupAndRefusesAnEmptyDomain()
        {
            Start();
            // The new entry is expected at the end of dev, right after api in row 5, which pushes
            // prod's header to row 7.
            Answer(() => Click("mitem_add"),
                Press("确定", "cmb_group", "dev", "txt_domain", "add.example.com", "txt_ip", "10.0.0.9", "txt_desc", "新的"));
            Assert.Equal("使用中|add.example.com|10.0.0.9|新的", Rows()[6]);
            Assert.Equal("|prod||", Rows()[7]);

            // A domain left empty brings a message box, dialogs[1]. After OK the add dialog is on
            // top again and is cancelled, so the grid goes from 8 rows to 9 from the first add
            // alone.
            List<Form> dialogs = Answer(() => Click("mitem_add"), Press("确定", "txt_ip", "10.0.0.8"), Press("OK"), Press("取消"));
            Assert.Equal("域名和IP地址不能为空", MessageText(dialogs[1]));
            Assert.Equal(9, Rows().Length);
        }

        [Fact]
        public void EditChangesAnEntryAndMovesItToItsNewGroupUnlessCancelled()
        {
            Start();
            SelectRow(5);
            // Cancel must discard the domain already typed into the dialog.
            Answer(() => Click("mitem_edit"), Press("取消", "txt_domain", "ignored.example.com"));
            Assert.Equal(SampleRows, Rows());

            SelectRow(5);
            // The edited entry is expected to leave dev and become prod's last entry, so the row
            // count stays the same.
            Answer(() => Click("mitem_edit"),
                Press("确定", "cmb_group", "prod", "txt_domain", "edit.example.com", "txt_ip", "10.2.2.2", "txt_desc", "改"));
            Assert.Equal("使用中|edit.example.com|10.2.2.2|改", Rows().Last());
            Assert.Equal("prod", form.itemList[2].Items.Last().GroupName);
            Assert.Equal(SampleRows.Length, Rows().Length);
        }

        [Fact]
        public void BackupRenamesHostsToTheGivenNameUnlessCancelled()
        {
            Start();
            // A name of one space is refused with a message box. The dialog then comes back and is
            // cancelled despite the new name typed into it, so hosts is kept.
            List<Form> dialogs = Answer(() => Click("mitem_bak"), Press("确定", "txt_name", " "), Press("OK"), Press("取消", "txt_name", "hosts.cancelled"));
            Assert.Equal("文件名不能为空", MessageText(dialogs[1]));
            Assert.True(File.Exists(etc + "hosts"));
            Assert.Equal(new[] { "hosts" }, FileNames());

            Answer(() => Click("mitem_bak"), Press("确定", "txt_name", "hosts.backup"));
            Assert.False(File.Exists(etc + "hosts"));
            Assert.Equal(Sample, File.ReadAllText(etc + "hosts.backup"));
            Assert.Equal(new[] { "hosts.backup" }, FileNames());
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            Start();
            List<Form> dialogs = Answer(() => Click("btn_about"), Press("确定"));

            Assert.IsType<AboutForm>(dialogs[0]);
            Assert.Equal("Hostool v1.3", dialogs[0].Controls.Find("lbl_name", true)[0].Text);
        }

        [Fact]
        public void TheVersionCheckAnnouncesOnlyANewerVersion()
        {
            // The test plays the update server on port 18199, not the stub's 8199. The ten-second
            // receive timeout makes Receive throw rather than hang if the form sends nothing.
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 18199)))
            {
                server.Client.ReceiveTimeout = 10000;
                foreach (string latest in new[] { "1.3", "1.4" })
                {
                    List<Form> dialogs = Answer(() =>
                    {
                        Start();
                        IPEndPoint client = null;
                        // The form is expected to send its name and version as "Hostool 1.3", the
                        // form the update stub parses.
                        Assert.Equal("Hostool 1.3", Encoding.UTF8.GetString(server.Receive(ref client)));
                        byte[] answer = Encoding.UTF8.GetBytes(latest);
                        server.Send(answer, answer.Length, client);
                        // The reply is handled only while messages are pumped, and Answer's timer
                        // ticks only then as well. Disposing the form inside act keeps each run's
                        // form apart from the next.
                        Pump(1500);
                        form.Dispose();
                    }, Press("OK"));
                    // The same version 1.3 gives no dialog. Version 1.4 gives one message box, and
                    // its text must name 1.4.
                    Assert.Equal(latest == "1.4" ? 1 : 0, dialogs.Count);
                    Assert.True(latest == "1.3" || MessageText(dialogs[0]).Contains("1.4"));
                }
            }
            // No server: the check gives up after its timeout and shows nothing.
            Assert.Empty(Answer(() => { Start(); Pump(6000); }, Press("OK")));
        }

        /// <summary>
        /// Keeps the message loop running for the given time, handling pending messages every 20
        /// ms, so timers and replies are processed while a test waits.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
