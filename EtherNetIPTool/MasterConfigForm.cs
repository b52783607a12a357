/*
 * Main window for configuring the scanner (master). It has a master tree whose scanner node opens
 * the embedded EDS-adding form, and a slave tree whose level-1 nodes each carry a SlaveInfo in
 * Tag. A tab control shows one SlaveInfoSet page per opened slave. Tabs are matched to tree nodes
 * only by their text, so node texts need to stay distinct. Slave IDs in the static
 * AddEdsForm.slaveCnt are freed on deletion and all reset when this form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static EtherNetIPTool.EDS;
using XNetAPI;


namespace EtherNetIPTool
{
    public class MasterConfigForm : Form
    {
        /// <summary>
        /// Set in the constructor, so it refers to the most recently created window. AddIPForm
        /// reaches the slave tree through it.
        /// </summary>
        public static MasterConfigForm MasterConfig;//用于非静态刷新ListView
        /// <summary>
        /// Side length in pixels of the close box at the right of each tab. Drawing and mouse hit
        /// testing both build the box from it, so they stay aligned.
        /// </summary>
        private const int CLOSE_SIZE = 15;
        private Panel panelDeviceList;
        private TreeView treeViewMaster;
        private TextBox textBox1;
        private Panel panelConfig;
        private ContextMenuStrip contextMenuStripAddDevice;
        private ToolStripMenuItem 添加设备ToolStripMenuItem;
        private Button buttonWrite;
        private Button buttonRead;
        public System.Windows.Forms.TreeView treeViewSlave;
        private List<SlaveInfo> SlaveConfigInfo = new List<SlaveInfo>();
        System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStripDelDevice;
        private ToolStripMenuItem 删除设备ToolStripMenuItem;
        private ToolStripMenuItem 重命名ToolStripMenuItem;
        
        public TabControl tabControlSlaveSet;//从站的页面配置         
        public Label labelSlaveCnt;          //当前从站数量 
        public Label labelConnCnt;           //设备尝试连接数量
        bool WhetherToRedraw = true;
        /// <summary>
        /// Close icon for every tab. DrawItem paints a copy and disposes only that copy, so this
        /// bitmap stays usable for later paints.
        /// </summary>
        private Bitmap image = Properties.Resources.del2;

        public MasterConfigForm()
        {
            InitializeComponent();
            MasterConfig = this;
        }

        /// <summary>
        /// A single instance is reused across opens. It lives inside panelConfig, is hidden when
        /// slave tabs are shown, and is shown again here.
        /// </summary>
        public AddEdsForm addEdsForm = new AddEdsForm();
        private void 添加设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // tabControlSlaveSet and panelConfig share the same location and size, so the tabs are
            // hidden to let the embedded form fill that area.
            tabControlSlaveSet.Visible = false;
            this.panelConfig.Visible = true;
            // A Form must stop being top-level before it can be given a Parent control.
            addEdsForm.TopLevel = false;
            addEdsForm.Parent = this.panelConfig;
            addEdsForm.ControlBox = false;
            addEdsForm.Dock = DockStyle.Fill;
            addEdsForm.Show();
        }

        private void MasterConfigForm_Load(object sender, EventArgs e)
        {
            treeViewMaster.ExpandAll();
            treeViewSlave.ExpandAll();
        }

        private void treeViewSlave_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click does not change SelectedNode by itself. The menu handlers act on
            // SelectedNode, so the clicked node is selected first.
            treeViewSlave.SelectedNode = e.Node;
            this.treeViewSlave.ContextMenuStrip = null;
            // Level 1 nodes are slaves under the single root node. The root gets no menu.
            if (e.Node.Level == 1)
            {//如果是从站
                this.treeViewSlave.ContextMenuStrip = this.contextMenuStripDelDevice;//右键菜单
            }
        }

        private void treeViewMaster_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.treeViewMaster.SelectedNode = e.Node;
        }


        private void treeViewMaster_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.treeViewSlave.ContextMenuStrip = null;
            // Level 1 of the master tree is the scanner node, so a double-click there does the
            // same as its 添加设备 menu item.
            if (e.Node.Level == 1)
            {
                this.添加设备ToolStripMenuItem_Click(null, null);//添加从站
            }
        }

        //删除设备
        private void 删除设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // tabControlCheckHave also selects the matching tab. The loop below then removes the
            // first tab whose text matches ignoring case.
            if (tabControlCheckHave(this.tabControlSlaveSet, this.treeViewSlave.SelectedNode.Text))//如果选择页面已经打开了，直接删除页面
            {
                for (int i = 0; i < this.tabControlSlaveSet.TabPages.Count; i++)
                {
                    if (this.tabControlSlaveSet.TabPages[i].Text.Equals(this.treeViewSlave.SelectedNode.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        this.tabControlSlaveSet.TabPages.RemoveAt(i);
                        break;
                    }
                }
            }

            string str = this.treeViewSlave.SelectedNode.Text;
            // Splitting on both parentheses and dropping empty parts puts the ID first. For
            // example, "(3)Adapter" gives "3" and "Adapter".
            string[] id = str.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            // Zero marks the ID free again. ushort.Parse throws if the first token is not a
            // number, and the ID must be a valid index into slaveCnt.
            AddEdsForm.slaveCnt[ushort.Parse(id[0])] = 0;//删除设备后，当前ID可用，设为可用
            this.treeViewSlave.SelectedNode.Remove();
            // The count is taken after the removal, so the label shows the new total under the
            // root node.
            int nodecnt = this.treeViewSlave.Nodes[0].Nodes.Count;
            labelSlaveCnt.Text = "当前从站个数：" + nodecnt.ToString();
        }

        private void treeViewSlave_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.treeViewMaster.ContextMenuStrip = null;
            if (e.Node.Level == 1)
            {//如果是从站
                this.panelConfig.Visible = true;
                // The EDS form and the tab control share the same area, so the form is hidden
                // before the tabs are shown.
                if (!this.tabControlSlaveSet.Visible)
                {
                    addEdsForm.Visible = false;
                    this.tabControlSlaveSet.Visible = true;
                }
                if (!tabControlCheckHave(this.tabControlSlaveSet, e.Node.Text))//是否已经存在此页面
                {
                    // SlaveInfoSet receives a copy of the struct and fills its rows once. Later
                    // Tag changes, such as a new IP, appear only after the tab is closed and
                    // opened again.
                    SlaveInfoSet slaveset = new SlaveInfoSet((SlaveInfo)e.Node.Tag);

                    Add_TabPage(e.Node.Text, slaveset);
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Owner-draws each tab: an Aqua background when selected, centered text, then a CLOSE_SIZE
        /// square at the right, filled red on the selected tab, with the close image on top. Any
        /// exception is caught and ignored.
        /// </summary>
        private void tabControlSlaveSet_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (!WhetherToRedraw) return;
            try
            {
                Rectangle _tabRect = this.tabControlSlaveSet.GetTabRect(e.Index);

                SolidBrush _fontBrush = new SolidBrush(Color.Black);

                StringFormat _sf = new StringFormat();
                _sf.Alignment = StringAlignment.Center;

                Color _curColor = (System.Windows.Forms.DrawItemState.Selected == e.State) ? Color.Aqua : Color.White;

                using (Brush _tabbkBrush = new SolidBrush(_curColor))
                {
                    e.Graphics.FillRectangle(_tabbkBrush, _tabRect);
                }

                using (Font _font = new Font("微软雅黑", 10))
                {
                    e.Graphics.DrawString(this.tabControlSlaveSet.TabPages[e.Index].Text, _font, _fontBrush, _tabRect, _sf);
                }
                _fontBrush.Dispose();
                _sf.Dispose();

                using (Pen pen = new Pen(Color.White))
                {
                    // For example, for a 180-pixel-wide tab with CLOSE_SIZE 15, the box starts 180
                    // - 18 = 162 pixels right of the tab's left edge and 2 pixels below its top.
                    _tabRect.Offset(_tabRect.Width - (MasterConfigForm.CLOSE_SIZE + 3), 2);
                    _tabRect.Width = MasterConfigForm.CLOSE_SIZE;
                    _tabRect.Height = MasterConfigForm.CLOSE_SIZE;

                    e.Graphics.DrawRectangle(pen, _tabRect);
                }

                Color _curColor2 = (System.Windows.Forms.DrawItemState.Selected == e.State) ? Color.Red : Color.White;
                using (Brush _tabbkBrush2 = new SolidBrush(_curColor2))
                {
                    e.Graphics.FillRectangle(_tabbkBrush2, _tabRect);
                }

                using (Bitmap bmp = new Bitmap(image))
                {
                    // The image is drawn at y = 4 in control coordinates, whatever the tab
                    // rectangle's own Y is.
                    Point p = new Point(_tabRect.X, 4);
                    e.Graphics.DrawImage(bmp, p);
                }

            }
            catch (Exception)
            { }
        }

        private void tabControlSlaveSet_MouseDown(object sender, MouseEventArgs e)
        {

            // The hit rectangle is rebuilt exactly as in DrawItem, but only for the tab that is
            // currently selected.
            if (e.Button == MouseButtons.Left && this.tabControlSlaveSet.SelectedIndex >= 0)
            {
                int x = e.X;
                int y = e.Y;
                Rectangle _tabRect = this.tabControlSlaveSet.GetTabRect(this.tabControlSlaveSet.SelectedIndex);
                _tabRect.Offset(_tabRect.Width - (MasterConfigForm.CLOSE_SIZE + 3), 2);
                _tabRect.Width = MasterConfigForm.CLOSE_SIZE;
                _tabRect.Height = MasterConfigForm.CLOSE_SIZE;
                // The comparisons are strict, so a click exactly on the box's edge is not counted
                // as a close.
                bool isClose = x > _tabRect.X && x < _tabRect.Right && y > _tabRect.Y && y < _tabRect.Bottom;
                if (isClose)
                {
                    //检索所有节点，获取相应的节点，捕获索引，删除
                    string tabText = this.tabControlSlaveSet.SelectedTab.Text;
                    TreeNode slaveNode = null;
                    // Matching is by exact text, and the loop does not stop early, so the last
                    // matching node wins. If none matches, slaveNode stays null and reading its
                    // Tag throws.
                    foreach (TreeNode tn in this.treeViewSlave.Nodes[0].Nodes)
                    {
                        if (tn.Text == tabText)
                        {
                            slaveNode = tn;

                        }
                    }

                    SlaveInfo sinfo = (SlaveInfo)slaveNode.Tag;
                    // Closing the page resets the node's data field. The struct copy is written
                    // back so the change reaches the node.
                    sinfo.data = "";
                    slaveNode.Tag = sinfo;
                    this.tabControlSlaveSet.TabPages.Remove(this.tabControlSlaveSet.SelectedTab);
                }
            }

        }

        /// <summary>
        /// Adds a page only when no tab already has this text, and then hosts myForm in it. If such
        /// a tab exists, tabControlCheckHave has already selected it and myForm is never shown.
        /// </summary>
        public void Add_TabPage(string tabText, Form myForm)
        {
            //determine if the tab exists or not
            if (tabControlCheckHave(this.tabControlSlaveSet, tabText))
            {

            }
            else
            {
                this.tabControlSlaveSet.TabPages.Add(tabText);
                // Selecting the new last page makes it the SelectedTab that becomes myForm's
                // parent below.
                this.tabControlSlaveSet.SelectTab(this.tabControlSlaveSet.TabPages.Count - 1);
                myForm.FormBorderStyle = FormBorderStyle.None;
                myForm.Dock = DockStyle.Fill;
                myForm.TopLevel = false;
                myForm.Show();
                myForm.Parent = this.tabControlSlaveSet.SelectedTab;
            }
        }


        /// <summary>
        /// Returns whether any page has exactly this text. As a side effect, it selects the first
        /// such page.
        /// </summary>
        public bool tabControlCheckHave(TabControl tab, string tabName)
        {
            for (int page = 0; page < tab.TabCount; page++)
            {
                if (tab.TabPages[page].Text == tabName)
                {
                    tab.SelectedIndex = page;
                    return true;
                }
            }
            return false;
        }
        //改变Ip
        private void 重命名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //修改属性进行配置
            string str = this.treeViewSlave.SelectedNode.Text;
            // Every token after the ID is joined without parentheses. For example, "(3)Adapter(A)"
            // gives "AdapterA". With only an ID, sName stays null and the dialog shows an empty
            // name.
            string[] id = str.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);

            string sName = null;
            for (int i = 1; i < id.Length; i++)
            {
                sName += id[i];
            }
            AddIPForm addip = new AddIPForm(sName);
            // AddIPForm uses a manual start position, so the dialog opens at the cursor.
            addip.Location = Control.MousePosition;
            // The dialog is modal, so this handler continues only after the IP has been stored or
            // the dialog has been dismissed.
            addip.ShowDialog();
            
        }

        private void MasterConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // slaveCnt is static, so it outlives this form. A fresh zeroed array marks every index
            // from 0 to 256 free.
            AddEdsForm.slaveCnt = new int[257];//重置从站ID值
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The slave root node "从站" created here becomes treeViewSlave.Nodes[0]. The slave count
        /// and the tab-to-node lookup depend on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("从站");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Ethernet/IP Scanner");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("主站", new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.contextMenuStripAddDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDeviceList = new System.Windows.Forms.Panel();
            this.treeViewSlave = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.treeViewMaster = new System.Windows.Forms.TreeView();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.contextMenuStripDelDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重命名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlSlaveSet = new System.Windows.Forms.TabControl();
            this.labelSlaveCnt = new System.Windows.Forms.Label();
            this.labelConnCnt = new System.Windows.Forms.Label();
            this.contextMenuStripAddDevice.SuspendLayout();
            this.panelDeviceList.SuspendLayout();
            this.contextMenuStripDelDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripAddDevice
            // 
            this.contextMenuStripAddDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加设备ToolStripMenuItem});
            this.contextMenuStripAddDevice.Name = "contextMenuStripAddDevice";
            this.contextMenuStripAddDevice.Size = new System.Drawing.Size(125, 26);
            // 
            // 添加设备ToolStripMenuItem
            // 
            this.添加设备ToolStripMenuItem.Name = "添加设备ToolStripMenuItem";
            this.添加设备ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.添加设备ToolStripMenuItem.Text = "添加设备";
            this.添加设备ToolStripMenuItem.Click += new System.EventHandler(this.添加设备ToolStripMenuItem_Click);
            // 
            // panelDeviceList
            // 
            this.panelDeviceList.BackColor = System.Drawing.SystemColors.Control;
            this.panelDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDeviceList.Controls.Add(this.treeViewSlave);
            this.panelDeviceList.Controls.Add(this.textBox1);
            this.panelDeviceList.Controls.Add(this.treeViewMaster);
            this.panelDeviceList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelDeviceList.Location = new System.Drawing.Point(27, 37);
            this.panelDeviceList.Name = "panelDeviceList";
            this.panelDeviceList.Size = new System.Drawing.Size(236, 626);
            this.panelDeviceList.TabIndex = 0;
            // 
            // treeViewSlave
            // 
            this.treeViewSlave.BackColor = System.Drawing.Color.White;
            this.treeViewSlave.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSlave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewSlave.Location = new System.Drawing.Point(0, 104);
            this.treeViewSlave.Name = "treeViewSlave";
            treeNode1.Name = "Slave";
            treeNode1.Text = "从站";
            this.treeViewSlave.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewSlave.Size = new System.Drawing.Size(236, 520);
            this.treeViewSlave.TabIndex = 3;
            this.treeViewSlave.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSlave_NodeMouseClick);
            this.treeViewSlave.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSlave_NodeMouseDoubleClick);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.DarkTurquoise;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(236, 19);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = "设备列表";
            // 
            // treeViewMaster
            // 
            this.treeViewMaster.BackColor = System.Drawing.Color.White;
            this.treeViewMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewMaster.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewMaster.Location = new System.Drawing.Point(0, 23);
            this.treeViewMaster.Name = "treeViewMaster";
            treeNode2.ContextMenuStrip = this.contextMenuStripAddDevice;
            treeNode2.Name = "Scanner1";
            treeNode2.Text = "Ethernet/IP Scanner";
            treeNode3.Name = "Master";
            treeNode3.Text = "主站";
            this.treeViewMaster.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.treeViewMaster.Size = new System.Drawing.Size(236, 78);
            this.treeViewMaster.TabIndex = 0;
            this.treeViewMaster.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMaster_NodeMouseClick);
            this.treeViewMaster.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMaster_NodeMouseDoubleClick);
            // 
            // panelConfig
            // 
            this.panelConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConfig.Location = new System.Drawing.Point(279, 37);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(840, 626);
            this.panelConfig.TabIndex = 1;
            this.panelConfig.Visible = false;
            // 
            // buttonWrite
            // 
            this.buttonWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWrite.Location = new System.Drawing.Point(1041, 672);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.TabIndex = 3;
            this.buttonWrite.Text = "写入配置";
            this.buttonWrite.UseVisualStyleBackColor = true;
            // 
            // buttonRead
            // 
            this.buttonRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRead.Location = new System.Drawing.Point(952, 675);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.TabIndex = 4;
            this.buttonRead.Text = "读取配置";
            this.buttonRead.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripDelDevice
            // 
            this.contextMenuStripDelDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除设备ToolStripMenuItem,
            this.重命名ToolStripMenuItem});
            this.contextMenuStripDelDevice.Name = "contextMenuStripDelDevice";
            this.contextMenuStripDelDevice.Size = new System.Drawing.Size(125, 48);
            // 
            // 删除设备ToolStripMenuItem
            // 
            this.删除设备ToolStripMenuItem.Name = "删除设备ToolStripMenuItem";
            this.删除设备ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除设备ToolStripMenuItem.Text = "删除设备";
            this.删除设备ToolStripMenuItem.Click += new System.EventHandler(this.删除设备ToolStripMenuItem_Click);
            // 
            // 重命名ToolStripMenuItem
            // 
            this.重命名ToolStripMenuItem.Name = "重命名ToolStripMenuItem";
            this.重命名ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.重命名ToolStripMenuItem.Text = "重命名";
            this.重命名ToolStripMenuItem.Click += new System.EventHandler(this.重命名ToolStripMenuItem_Click);
            // 
            // tabControlSlaveSet
            // 
            this.tabControlSlaveSet.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlSlaveSet.HotTrack = true;
            this.tabControlSlaveSet.ItemSize = new System.Drawing.Size(180, 18);
            this.tabControlSlaveSet.Location = new System.Drawing.Point(279, 37);
            this.tabControlSlaveSet.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControlSlaveSet.Name = "tabControlSlaveSet";
            this.tabControlSlaveSet.Padding = new System.Drawing.Point(10, 3);
            this.tabControlSlaveSet.SelectedIndex = 0;
            this.tabControlSlaveSet.Size = new System.Drawing.Size(840, 626);
            this.tabControlSlaveSet.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSlaveSet.TabIndex = 0;
            this.tabControlSlaveSet.Visible = false;
            this.tabControlSlaveSet.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlSlaveSet_DrawItem);
            this.tabControlSlaveSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlSlaveSet_MouseDown);
            // 
            // labelSlaveCnt
            // 
            this.labelSlaveCnt.AutoSize = true;
            this.labelSlaveCnt.Location = new System.Drawing.Point(27, 669);
            this.labelSlaveCnt.Name = "labelSlaveCnt";
            this.labelSlaveCnt.Size = new System.Drawing.Size(89, 12);
            this.labelSlaveCnt.TabIndex = 5;
            this.labelSlaveCnt.Text = "当前从站个数:0";
            // 
            // labelConnCnt
            // 
            this.labelConnCnt.AutoSize = true;
            this.labelConnCnt.Location = new System.Drawing.Point(144, 669);
            this.labelConnCnt.Name = "labelConnCnt";
            this.labelConnCnt.Size = new System.Drawing.Size(101, 12);
            this.labelConnCnt.TabIndex = 6;
            this.labelConnCnt.Text = "当前连接数:0/128";
            // 
            // MasterConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(1138, 705);
            this.Controls.Add(this.labelConnCnt);
            this.Controls.Add(this.labelSlaveCnt);
            this.Controls.Add(this.tabControlSlaveSet);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.panelConfig);
            this.Controls.Add(this.panelDeviceList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MasterConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EtherNetIP主站配置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MasterConfigForm_FormClosed);
            this.Load += new System.EventHandler(this.MasterConfigForm_Load);
            this.contextMenuStripAddDevice.ResumeLayout(false);
            this.panelDeviceList.ResumeLayout(false);
            this.panelDeviceList.PerformLayout();
            this.contextMenuStripDelDevice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
