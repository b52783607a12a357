/*
 * xUnit tests that drive the EtherNet/IP tool's windows through their protected handlers, button
 * clicks and the real pointer position. They check visible texts, the files in the EDS library
 * folder and the static slave-number table. Each test instance sets COMMON_DOCUMENTS to a new
 * temporary folder and writes one EDS file into the library path under it. The helpers build on
 * one another: Scanner shows the scanner window, OpenLibrary double-clicks the scanner node to
 * bring up the library, and AddSlave double-clicks the first library file to add a slave.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EtherNetIPTool;
using I_Mdls;
using Xunit;

namespace Tests
{
    public class EtherNetIPTests : IDisposable
    {
        /// <summary>
        /// This is the full library path of this instance. Tests list the files in it to see what
        /// add and delete did on disk.
        /// </summary>
        readonly string library;

        public EtherNetIPTests()
        {
            // Every test gets an EDS library of its own, holding one file.
            string documents = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // This is a process-wide variable, set anew for every test. The Guid-named folder
            // means that no test sees files another test wrote.
            Environment.SetEnvironmentVariable("COMMON_DOCUMENTS", documents);
            library = Path.Combine(documents, "PELTARO", "XNET", "modules", "PLC", "EtherIPDeviceEds");
            Directory.CreateDirectory(library);
            // The file holds only a section header. The delete test expects it to remain the only
            // file in the folder after both refused deletes.
            File.WriteAllText(Path.Combine(library, "valve.eds"), "[File]");
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>The scanner window, opened at the screen's corner so that the pointer can reach it.</summary>
        static MasterConfigForm Scanner()
        {
            var master = new MasterConfigForm { StartPosition = FormStartPosition.Manual, Location = Point.Empty };
            // Show is used rather than ShowDialog, so the call returns and the test keeps driving
            // the window itself.
            master.Show();
            return master;
        }

        static void OpenLibrary(MasterConfigForm master)
        {
            TreeView devices = Ui.Find<TreeView>(master, "treeViewMaster");
            // The scanner is the first child of the first root in the master tree.
            // Scanner_ShowsDeviceListAndAddDeviceOpensLibrary checks its text.
            TreeNode scanner = devices.Nodes[0].Nodes[0];
            // This is a left double-click (Clicks 2) on the scanner node. Afterward the library
            // form is reached through master.addEdsForm, which the other helpers read.
            Ui.Call(devices, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(scanner, MouseButtons.Left, 2, 0, 0));
        }

        /// <summary>Double-clicks a library row with the pointer on it.</summary>
        static void DoubleClickRow(TreeListView list, ListViewItem row)
        {
            // The row's bounds are only meaningful while the row is laid out in the list, so its
            // group must be expanded.
            Rectangle bounds = row.Bounds;
            // The point lies 20 pixels into the row, at its vertical middle. The TreeListView's
            // OnDoubleClick finds its item from the pointer position, not from the event
            // arguments, so the pointer must be moved before the call.
            Cursor.Position = list.PointToScreen(new Point(bounds.Left + 20, bounds.Top + bounds.Height / 2));
            Ui.Call(list, "OnDoubleClick", EventArgs.Empty);
        }

        static TreeNode AddSlave(MasterConfigForm master)
        {
            OpenLibrary(master);
            TreeListView list = master.addEdsForm.treeListViewVariable;
            // This double-clicks the first file row under the first group. With one file in the
            // library, every call adds a slave from the same file.
            DoubleClickRow(list, list.Items[0].Items[0]);
            // The slave is taken as the last child of the first slave-tree root, so each call
            // returns the node it just added.
            return master.treeViewSlave.Nodes[0].Nodes.Cast<TreeNode>().Last();
        }

        static TreeListViewItem[] Groups(TreeListView list)
        {
            // TreeListViewItemCollection has only Count and an indexer, with no enumerator, so the
            // groups are gathered by index.
            return Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i]).ToArray();
        }

        static void DoubleClickSlave(MasterConfigForm master, TreeNode slave)
        {
            Ui.Call(master.treeViewSlave, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(slave, MouseButtons.Left, 2, 0, 0));
        }

        /// <summary>The slave menu, as a right click on the slave opens it.</summary>
        static ToolStripItemCollection SlaveMenu(MasterConfigForm master, TreeNode slave)
        {
            // This is a right click (Clicks 1) on the slave. The tests then read the tree's
            // ContextMenuStrip, using item 0 to delete and item 1 to rename.
            Ui.Call(master.treeViewSlave, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(slave, MouseButtons.Right, 1, 0, 0));
            return master.treeViewSlave.ContextMenuStrip.Items;
        }

        [Theory]
        [InlineData(E_ProtocolType.XNetUsb, true)]
        [InlineData(E_ProtocolType.XNET, false)]
        public void EthPage_StartsToolOnTheModuleLink(E_ProtocolType link, bool xnet)
        {
            PLC.PLCConfigForm config = Ui.Connect(link);
            // Index 3 is the Ethernet page, which holds buttonEtherNetIP. For the plain XNET and
            // XNetUsb links the device reports an Ethernet series.
            Ui.Find<TabControl>(config, "tabControl1").SelectedIndex = 3;
            Form shown = null;
            // The first window that opens is captured and closed, so the click can return.
            Ui.Run(() => Ui.Find<Button>(config, "buttonEtherNetIP").PerformClick(), window =>
            {
                shown = window;
                window.Close();
            });
            Assert.IsType<ChoiceModelForm>(shown);
            // EtherNetIPTool keeps in static fields the link it was given. The test expects the
            // very objects held by PLC.Instance, not copies.
            Assert.Equal(xnet, EtherNetIPTool.EtherNetIPTool.ProtocolTypeIsXNet);
            if (xnet)
                Assert.Same(PLC.PLC.Instance.XNet_Comm, EtherNetIPTool.EtherNetIPTool.XNet_Comm);
            else
                Assert.Same(PLC.PLC.Instance.Modbus_XComm, EtherNetIPTool.EtherNetIPTool.Modbus_XComm);
        }

        [Fact]
        public void Scanner_ShowsDeviceListAndAddDeviceOpensLibrary()
        {
            MasterConfigForm master = null;
            // The callback gets each window in turn. The choice dialog gets its scanner button
            // clicked. The scanner window that follows is checked and closed.
            Ui.Run(() => new ChoiceModelForm().ShowDialog(), window =>
            {
                if (window is ChoiceModelForm)
                {
                    Ui.Find<Button>(window, "buttonScanner").PerformClick();
                    return;
                }
                master = (MasterConfigForm)window;
                TreeNode scanner = Ui.Find<TreeView>(master, "treeViewMaster").Nodes[0].Nodes[0];
                Assert.Equal("Ethernet/IP Scanner", scanner.Text);
                Assert.Equal("从站", master.treeViewSlave.Nodes[0].Text);
                scanner.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "添加设备").PerformClick();
                Assert.True(master.addEdsForm.Visible);
                // The library form is placed inside the scanner's panelConfig rather than opening
                // as a window of its own.
                Assert.Equal("panelConfig", master.addEdsForm.Parent.Name);
                master.Close();
            });
            // This shows that the scanner window actually arrived. Without it, the callback's
            // assertions could have been skipped silently.
            Assert.NotNull(master);
        }

        [Fact]
        public void Library_ListsFolderFiles_AddCopiesWithTimeStamp_DeleteRemoves()
        {
            MasterConfigForm master = Scanner();
            OpenLibrary(master);
            TreeListView list = master.addEdsForm.treeListViewVariable;
            // Rows are read from the tree itself. The first group's text is checked, then the
            // version column (SubItems[1]) of its first file.
            Assert.Equal("TEST", list.Items[0].Text);
            Assert.Equal("V2.2", list.Items[0].Items[0].SubItems[1].Text);

            // The source lies outside the library, in the shared temp folder, so adding it must
            // produce a copy inside the library.
            string source = Path.Combine(Path.GetTempPath(), "pump.eds");
            File.WriteAllText(source, "[File]");
            Ui.Run(() => Ui.Find<Button>(master.addEdsForm, "buttonAddEds").PerformClick(), dialog =>
            {
                // The open-file dialog is driven through its controls: the editable combo box
                // takes the path, and the button whose text contains "Open" confirms.
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = source;
                dialog.Controls.OfType<Button>().Single(button => button.Text.Contains("Open")).PerformClick();
            });
            string copy = Directory.GetFiles(library, "pump*.eds").Single();
            // The copy keeps the base name "pump" and adds five two-digit groups joined by
            // underscores before ".eds". Exactly one such file must exist.
            Assert.Matches(@"pump\d\d_\d\d_\d\d_\d\d_\d\d\.eds$", copy);
            // The added file shows under a group of its own, and its row text is the copy's name
            // without the extension.
            TreeListViewItem added = Groups(list).Single(group => group.Text == "PELTARO").Items[0];
            Assert.Equal(Path.GetFileNameWithoutExtension(copy), added.Text);

            // The selection is cleared so that only the new row is selected when delete runs.
            list.SelectedIndices.Clear();
            added.Selected = true;
            Ui.Run(() => Ui.Find<Button>(master.addEdsForm, "buttonDelDevice").PerformClick());
            Assert.False(File.Exists(copy));
            // Deleting the group's only file removes the group row as well.
            Assert.DoesNotContain(Groups(list), group => group.Text == "PELTARO");
        }

        [Fact]
        public void Library_DeleteNeedsAFileAndAddNeedsAnExistingSource()
        {
            MasterConfigForm master = Scanner();
            OpenLibrary(master);
            TreeListView list = master.addEdsForm.treeListViewVariable;
            Button delete = Ui.Find<Button>(master.addEdsForm, "buttonDelDevice");
            list.SelectedIndices.Clear();
            // With nothing selected, delete gives exactly one message and touches no file.
            Assert.Equal(new[] { "请先选择文件" }, Ui.Run(delete.PerformClick));
            list.Items[0].Selected = true;
            // The first row is a group, not a file, so a different refusal message appears. The
            // folder count below shows that the one file survived.
            Assert.Equal(new[] { "该节点不是EDS文件，不可以删除" }, Ui.Run(delete.PerformClick));
            Assert.Single(Directory.GetFiles(library));

            object result = null;
            // AddEdsToLocal is called by name, with a source path never created and a null second
            // argument. It must report the missing source once and return false.
            var messages = Ui.Run(() => result = Ui.Call(master.addEdsForm, "AddEdsToLocal", Path.Combine(library, "gone.eds"), null));
            Assert.Equal(new[] { "源目录不存在！" }, messages);
            Assert.Equal(false, result);
        }

        [Fact]
        public void LibraryFileDoubleClick_AddsNumberedSlave()
        {
            MasterConfigForm master = Scanner();
            // Slaves are numbered from 1 in the order they are added. The number is the prefix in
            // parentheses.
            Assert.Equal("(1)PELTAROEtherNet/IP", AddSlave(master).Text);
            Assert.Equal("(2)PELTAROEtherNet/IP", AddSlave(master).Text);
            // The count label follows the number of slaves added.
            Assert.Equal("当前从站个数：2", master.labelSlaveCnt.Text);
        }

        [Fact]
        public void SlaveMenu_DeleteFreesNumberAndClosesTab_RenameSetsIp()
        {
            MasterConfigForm master = Scanner();
            TreeNode first = AddSlave(master);
            TreeNode second = AddSlave(master);
            // The double-click opens a tab titled with the slave's text and selects it.
            DoubleClickSlave(master, first);
            Assert.Equal(first.Text, master.tabControlSlaveSet.SelectedTab.Text);

            // Deleting the first slave also closes its open tab, leaving no tabs, and the count
            // drops to one.
            SlaveMenu(master, first)[0].PerformClick();
            Assert.Equal(0, master.tabControlSlaveSet.TabCount);
            Assert.Equal("当前从站个数：1", master.labelSlaveCnt.Text);
            // Number 1 is free again, so the next slave takes it while the second slave keeps
            // number 2.
            Assert.Equal("(1)PELTAROEtherNet/IP", AddSlave(master).Text);

            // Menu item 1 opens an AddIPForm whose name label contains the slave's name.
            var messages = Ui.Run(() => SlaveMenu(master, second)[1].PerformClick(), window =>
            {
                Assert.IsType<AddIPForm>(window);
                Assert.Contains("PELTAROEtherNet/IP", window.Controls.Find("labelName", false).Single().Text);
                TextBox ip = Ui.Find<TextBox>(window, "textBoxIP");
                // An address with an octet above 255 is refused with a single message, and the
                // dialog stays visible for another try.
                ip.Text = "10.0.0.300";
                Ui.Find<Button>(window, "buttonOK").PerformClick();
                Assert.True(window.Visible);
                // A valid address is accepted. It ends up in the EDS.SlaveInfo held in the slave
                // node's Tag.
                ip.Text = "10.0.0.30";
                Ui.Find<Button>(window, "buttonOK").PerformClick();
            });
            Assert.Equal(new[] { "IP地址无效" }, messages);
            Assert.Equal("10.0.0.30", ((EDS.SlaveInfo)second.Tag).IP);
        }

        [Fact]
        public void SlaveDoubleClick_OpensItsTab_CloseBoxClosesIt()
        {
            MasterConfigForm master = Scanner();
            TreeNode slave = AddSlave(master);
            DoubleClickSlave(master, slave);
            TabControl tabs = master.tabControlSlaveSet;
            // The tab holds a SlaveInfoSet with exactly one ListView of name/value rows. SlaveNum
            // shows the slave's number, and ProduceRPIMin has the value 1000.
            ListView values = tabs.SelectedTab.Controls.OfType<SlaveInfoSet>().Single().Controls.OfType<ListView>().Single();
            Assert.Contains(values.Items.Cast<ListViewItem>(), row => row.Text == "SlaveNum" && row.SubItems[1].Text == "1");
            Assert.Contains(values.Items.Cast<ListViewItem>(), row => row.Text == "ProduceRPIMin" && row.SubItems[1].Text == "1000");

            // Drawing two tabs leaves the window open.
            DoubleClickSlave(master, AddSlave(master));
            // Refresh forces the tab control to paint with two tab headers.
            tabs.Refresh();
            Assert.False(master.IsDisposed);

            Rectangle tab = tabs.GetTabRect(tabs.SelectedIndex);
            // This is a left press 10 pixels inside the selected tab's right edge and 8 below its
            // top, where the close box sits. It closes the second slave's tab and leaves only the
            // first.
            Ui.Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.Right - 10, tab.Top + 8, 0));
            Assert.Equal(new[] { slave.Text }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));

            // Once the last tab is closed, a click on the empty tab control does nothing.
            tab = tabs.GetTabRect(tabs.SelectedIndex);
            // The first press closes the remaining tab. The second reuses the same point on a
            // control that has no tabs left.
            Ui.Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.Right - 10, tab.Top + 8, 0));
            Ui.Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.Right - 10, tab.Top + 8, 0));
            Assert.Equal(0, tabs.TabCount);
        }

        [Fact]
        public void AdapterMode_ShowsAdapterWindowOnTheLink()
        {
            Form adapter = null;
            string link = null;
            // The tool is built directly with a new ModbusPort and a default ConnectTarget, the
            // same constructor EthConfigForm uses for non-XNet links. The adapter button is
            // clicked in the choice window.
            Ui.Run(() => new EtherNetIPTool.EtherNetIPTool(new XNetAPI.ModbusPort(), default(XNetAPI.ModbusPort.ConnectTarget)), window =>
            {
                if (window is ChoiceModelForm)
                {
                    Ui.Find<Button>(window, "buttonAdapter").PerformClick();
                    return;
                }
                adapter = window;
                link = Ui.Find<Label>(window, "labelLink").Text;
                window.Close();
            });
            Assert.Equal("EtherNetIP从站配置", adapter.Text);
            // The adapter window's link label names Modbus, the kind of object it was given.
            Assert.Equal("当前连接：Modbus", link);
        }

        [Fact]
        public void ScannerClose_FreesSlaveNumbers()
        {
            MasterConfigForm master = Scanner();
            AddSlave(master);
            master.Close();
            // AddEdsForm.slaveCnt is static and outlives the window. Closing the scanner must zero
            // every entry, or the next scanner window would number its first slave 2.
            Assert.All(AddEdsForm.slaveCnt, taken => Assert.Equal(0, taken));
            Assert.Equal("(1)PELTAROEtherNet/IP", AddSlave(Scanner()).Text);
        }
    }
}
