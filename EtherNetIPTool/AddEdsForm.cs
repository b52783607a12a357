/*
 * Manages a local library of EDS files in a borderless WinForms panel, shown as a two-level tree
 * list of group nodes that hold file items. On load it scans the library folder under the common
 * documents folder and lists every file there under a "TEST" group. The add button copies a chosen
 * .eds file into that folder under a time-stamped name and lists it under a "PELTARO" group. The
 * delete button removes the selected file item from the tree and from disk. Double-clicking a file
 * item adds a numbered slave node to the master configuration form, drawing the number from the
 * static slaveCnt table. Image index 2 marks file items, and indices 0 and 1 mark collapsed and
 * expanded groups; the handlers rely on these values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EtherNetIPTool
{
	public class AddEdsForm : Form
	{
		/// <summary>
		/// Environment.SpecialFolder values are the shell's CSIDL numbers, so casting
		/// CommonDocuments to int passes the shared documents folder id straight to this call. The
		/// 260-character buffers passed in are the classic MAX_PATH size.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
		private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [System.Runtime.InteropServices.Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);

		/// <summary>
		/// Indexes 1 to 256 flag slave numbers already handed out, and index 0 is not used.
		/// GetSlaveCnt sets an entry to 1 when it hands out that number, and nothing in this class
		/// resets it. Being static, the table is shared by every instance of the form.
		/// </summary>
		public static int[] slaveCnt = new int[257];

		private System.ComponentModel.IContainer components = null;

		private TextBox textBox1;

		private Button buttonAddEds;

		private Button buttonDelDevice;

		private Panel panel1;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ImageList imageList1;

		/// <summary>
		/// File items carry a boxed EDS.SlaveInfo in Tag, while group nodes have no Tag. The delete
		/// handler uses a null Tag to tell groups from files.
		/// </summary>
		public TreeListView treeListViewVariable;

		public AddEdsForm()
		{
			this.InitializeComponent();
		}

		private void AddEdsForm_Load(object sender, EventArgs e)
		{
			this.LoadDeviceLibrary();
		}

		/// <summary>
		/// Builds a fixed "CodeSysEds" group with three sample items. SlaveInfo is a struct, so
		/// each Tag assignment boxes a separate copy of the same values.
		/// </summary>
		private void ShowTreeListViewVariable()
		{
			var slaveInfo = default(EDS.SlaveInfo);
			slaveInfo.VendorInformationInfo.EdsMajRev = 1;
			slaveInfo.VendorInformationInfo.EdsMinRev = 1;
			slaveInfo.VendorInformationInfo.EdsProdCode = 1;
			slaveInfo.VendorInformationInfo.EdsProdName = "EdsProdName";
			slaveInfo.VendorInformationInfo.EdsProdType = 1;
			slaveInfo.VendorInformationInfo.EdsVendCode = 1;
			slaveInfo.VendorInformationInfo.EdsVendName = "EdsVendName";
			slaveInfo.EDS_Path = null;
			var group = new TreeListViewItem("CodeSysEds", 0);
			group.ImageIndex = 1;
			var item1 = new TreeListViewItem("CodeSys1");
			item1.SubItems.Add("V1.1");
			item1.SubItems.Add("CodeSys");
			item1.ImageIndex = 2;
			item1.Tag = slaveInfo;
			group.Items.Add(item1);
			var item2 = new TreeListViewItem("CodeSys2");
			item2.SubItems.Add("V1.2");
			item2.SubItems.Add("CodeSys");
			item2.ImageIndex = 2;
			item2.Tag = slaveInfo;
			group.Items.Add(item2);
			var item3 = new TreeListViewItem("CodeSys3");
			item3.SubItems.Add("V1.3");
			item3.SubItems.Add("CodeSys");
			item3.ImageIndex = 2;
			item3.Tag = slaveInfo;
			group.Items.Add(item3);
			this.treeListViewVariable.Items.Add(group);
			this.treeListViewVariable.ExpandAll();
		}

		/// <summary>
		/// Any exception, such as a missing library folder, is swallowed, which leaves the tree
		/// empty or only partly filled. Every item gets the same product name, so items differ only
		/// by version text and by EDS_Path in Tag.
		/// </summary>
		private void LoadDeviceLibrary()
		{
			try
			{
				var stringBuilder = new System.Text.StringBuilder(260);
				AddEdsForm.SHGetSpecialFolderPath(IntPtr.Zero, stringBuilder, (int)Environment.SpecialFolder.CommonDocuments, false);
				var libraryFolder = stringBuilder.ToString() + "\\PELTARO\\XNET\\modules\\PLC\\EtherIPDeviceEds";
				var files = System.IO.Directory.GetFiles(libraryFolder);
				// The counter is incremented before use, so the first file gets 2 and shows
				// "V2.2", the second shows "V3.3", and so on.
				ushort num = 1;
				foreach (var edsFile in files)
				{
					num += 1;
					var slaveInfo = default(EDS.SlaveInfo);
					slaveInfo.VendorInformationInfo.EdsMajRev = num;
					slaveInfo.VendorInformationInfo.EdsMinRev = num;
					slaveInfo.VendorInformationInfo.EdsProdCode = num;
					slaveInfo.VendorInformationInfo.EdsProdName = "PELTAROEtherNet/IP";
					slaveInfo.VendorInformationInfo.EdsProdType = num;
					slaveInfo.VendorInformationInfo.EdsVendCode = 457;
					slaveInfo.VendorInformationInfo.EdsVendName = "3S - Smart Software Solutions GmbH";
					slaveInfo.VendorInformationInfo.EdsDescText = "EdsDescText";
					slaveInfo.EDS_Path = edsFile;
					var groupFound = false;
					// The first file creates the "TEST" group. Each later file finds that group by
					// its text and is appended to it.
					for (var j = 0; j < this.treeListViewVariable.Items.Count; j++)
					{
						if (this.treeListViewVariable.Items[j].Text == "TEST")
						{
							var fileItem = new TreeListViewItem(slaveInfo.VendorInformationInfo.EdsProdName);
							fileItem.SubItems.Add("V" + slaveInfo.VendorInformationInfo.EdsMajRev + "." + slaveInfo.VendorInformationInfo.EdsMinRev);
							fileItem.SubItems.Add(slaveInfo.VendorInformationInfo.EdsDescText);
							fileItem.ImageIndex = 2;
							fileItem.Tag = slaveInfo;
							fileItem.Selected = true;
							this.treeListViewVariable.Items[j].Items.Add(fileItem);
							fileItem.ExpandAll();
							groupFound = true;
							break;
						}
					}
					if (!groupFound)
					{
						var group = new TreeListViewItem("TEST", 0);
						group.ImageIndex = 1;
						this.treeListViewVariable.Items.Add(group);
						var fileItem = new TreeListViewItem(slaveInfo.VendorInformationInfo.EdsProdName);
						fileItem.SubItems.Add("V" + slaveInfo.VendorInformationInfo.EdsMajRev + "." + slaveInfo.VendorInformationInfo.EdsMinRev);
						fileItem.SubItems.Add(slaveInfo.VendorInformationInfo.EdsDescText);
						fileItem.ImageIndex = 2;
						fileItem.Tag = slaveInfo;
						fileItem.Selected = true;
						group.Items.Add(fileItem);
						group.ExpandAll();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes the selected EDS file. A null Tag means a group node, which is refused. If the
		/// item is its group's only child, the whole group is removed so no empty group remains.
		/// The tree item is removed before File.Delete runs, so a failing delete shows the failure
		/// message after the item is already gone from the tree.
		/// </summary>
		private void buttonDelDevice_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.treeListViewVariable.SelectedIndices == null || this.treeListViewVariable.SelectedIndices.Count == 0)
				{
					MessageBox.Show("请先选择文件");
				}
				else if (this.treeListViewVariable.SelectedItems[0].Tag == null)
				{
					MessageBox.Show("该节点不是EDS文件，不可以删除");
				}
				else
				{
					var edsPath = ((EDS.SlaveInfo)this.treeListViewVariable.SelectedItems[0].Tag).EDS_Path;
					if (this.treeListViewVariable.SelectedItems[0].Parent.Items.Count == 1)
					{
						this.treeListViewVariable.SelectedItems[0].Parent.Remove();
					}
					else
					{
						this.treeListViewVariable.SelectedItems[0].Remove();
					}
					System.IO.File.Delete(edsPath);
				}
			}
			catch
			{
				MessageBox.Show("删除失败");
			}
		}

		/// <summary>
		/// Copies sourcePath into the library folder, creating the folder if needed. It returns
		/// true after a successful copy, with EDSPath set to the new path. The new name is the
		/// source base name followed by an MM_dd_HH_mm_ss stamp and ".eds", so "Drive.eds" becomes
		/// "Drive" plus the stamp plus ".eds". CopyTo is told not to overwrite, so adding the same
		/// file twice within one second throws. That exception is caught, a message is shown and
		/// false is returned.
		/// </summary>
		private bool AddEdsToLocal(string sourcePath, ref string EDSPath)
		{
			var stringBuilder = new System.Text.StringBuilder(260);
			AddEdsForm.SHGetSpecialFolderPath(IntPtr.Zero, stringBuilder, (int)Environment.SpecialFolder.CommonDocuments, false);
			var libraryFolder = stringBuilder.ToString() + "\\PELTARO\\XNET\\modules\\PLC\\EtherIPDeviceEds";
			if (System.IO.File.Exists(sourcePath))
			{
				if (!System.IO.Directory.Exists(libraryFolder))
				{
					try
					{
						System.IO.Directory.CreateDirectory(libraryFolder);
					}
					catch (Exception ex)
					{
						MessageBox.Show("创建目标目录失败：" + ex.Message);
						return false;
					}
				}
				try
				{
					var fileName = System.IO.Path.GetFileNameWithoutExtension(sourcePath);
					var stamp = DateTime.Now.ToString("MM_dd_HH_mm_ss");
					fileName = string.Format("{0}{1}{2}", fileName, stamp, ".eds");
					var targetPath = System.IO.Path.Combine(libraryFolder, fileName);
					var fileInfo = new System.IO.FileInfo(sourcePath);
					if (fileInfo.Exists)
					{
						fileInfo.CopyTo(targetPath, false);
						EDSPath = targetPath;
					}
				}
				catch
				{
					MessageBox.Show("EDS文件库添加文件失败");
					return false;
				}
				return true;
			}
			MessageBox.Show("源目录不存在！");
			return false;
		}

		/// <summary>
		/// Starts from fixed vendor defaults and then replaces the product name with the copied
		/// file's stamped base name. The new item goes into the first group whose text is
		/// "PELTARO", and the handler returns right after adding it. If no such group exists, one
		/// is created and expanded. The dialog is disposed on both the OK and cancel paths.
		/// </summary>
		private void buttonAddEds_Click(object sender, EventArgs e)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "(*.eds)|*.eds";
			var slaveInfo = default(EDS.SlaveInfo);
			slaveInfo.VendorInformationInfo.EdsMajRev = 1;
			slaveInfo.VendorInformationInfo.EdsMinRev = 1;
			slaveInfo.VendorInformationInfo.EdsProdCode = 10;
			slaveInfo.VendorInformationInfo.EdsProdName = "PELTAROEtherNet/IP";
			slaveInfo.VendorInformationInfo.EdsProdType = 12;
			slaveInfo.VendorInformationInfo.EdsVendCode = 456;
			slaveInfo.VendorInformationInfo.EdsVendName = "3S - Smart Software Solutions GmbH";
			slaveInfo.VendorInformationInfo.EdsDescText = "EdsDescText";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string sourcePath = null;
				var added = this.AddEdsToLocal(openFileDialog.FileName, ref sourcePath);
				openFileDialog.Dispose();
				if (!added)
				{
					return;
				}
				slaveInfo.EDS_Path = sourcePath;
				slaveInfo.VendorInformationInfo.EdsProdName = System.IO.Path.GetFileNameWithoutExtension(slaveInfo.EDS_Path);
				for (var i = 0; i < this.treeListViewVariable.Items.Count; i++)
				{
					if (!(this.treeListViewVariable.Items[i].Text == "PELTARO"))
					{
						continue;
					}
					var fileItem = new TreeListViewItem(slaveInfo.VendorInformationInfo.EdsProdName);
					fileItem.SubItems.Add("V" + slaveInfo.VendorInformationInfo.EdsMajRev + "." + slaveInfo.VendorInformationInfo.EdsMinRev);
					fileItem.SubItems.Add(slaveInfo.VendorInformationInfo.EdsDescText);
					fileItem.ImageIndex = 2;
					fileItem.Tag = slaveInfo;
					fileItem.Selected = true;
					this.treeListViewVariable.Items[i].Items.Add(fileItem);
					return;
				}
				var group = new TreeListViewItem("PELTARO", 0);
				group.ImageIndex = 1;
				this.treeListViewVariable.Items.Add(group);
				var firstItem = new TreeListViewItem(slaveInfo.VendorInformationInfo.EdsProdName);
				firstItem.SubItems.Add("V" + slaveInfo.VendorInformationInfo.EdsMajRev + "." + slaveInfo.VendorInformationInfo.EdsMinRev);
				firstItem.SubItems.Add(slaveInfo.VendorInformationInfo.EdsDescText);
				firstItem.ImageIndex = 2;
				firstItem.Tag = slaveInfo;
				firstItem.Selected = true;
				group.Items.Add(firstItem);
				group.ExpandAll();
			}
			else
			{
				openFileDialog.Dispose();
			}
		}

		/// <summary>
		/// Swaps the group icon from index 0 to index 1 on expand. File items at index 2 are left
		/// as they are.
		/// </summary>
		private void treeListViewVariable_AfterExpand(object sender, TreeListViewEventArgs e)
		{
			if (e.Item.ImageIndex == 0)
			{
				e.Item.ImageIndex = 1;
			}
		}

		private void treeListViewVariable_AfterCollapse(object sender, TreeListViewEventArgs e)
		{
			if (e.Item.ImageIndex == 1)
			{
				e.Item.ImageIndex = 0;
			}
		}

		/// <summary>
		/// Finds the item under the current mouse position, converted to client coordinates, and
		/// acts only on file items at image index 2. For each root named "Slave" in the master's
		/// slave tree it takes a fresh number from GetSlaveCnt and labels the node "(n)name". It
		/// then fills fixed connection limits into an unboxed copy of the item's SlaveInfo, so the
		/// library item's own Tag is left unchanged. The count label reads the children of
		/// Nodes[0], which is correct only when the first root is the "Slave" node.
		/// </summary>
		private void treeListViewVariable_DoubleClick(object sender, EventArgs e)
		{
			var mousePosition = System.Windows.Forms.Control.MousePosition;
			var point = this.treeListViewVariable.PointToClient(mousePosition);
			var itemAt = this.treeListViewVariable.GetItemAt(point);
			if (itemAt != null && itemAt.ImageIndex == 2)
			{
				var nodes = MasterConfigForm.MasterConfig.treeViewSlave.Nodes;
				foreach (TreeNode rootNode in nodes)
				{
					if (!(rootNode.Name == "Slave"))
					{
						continue;
					}
					var slaveNode = new TreeNode();
					var slaveNum = this.GetSlaveCnt();
					slaveNode.Text = "(" + slaveNum + ")" + itemAt.Text;
					var slaveInfo = (EDS.SlaveInfo)itemAt.Tag;
					slaveInfo.InformationEquipmentInfo.ConnectType = '4';
					slaveInfo.InformationEquipmentInfo.ETrigger = 7;
					slaveInfo.InformationEquipmentInfo.Support = 5;
					slaveInfo.InformationEquipmentInfo.ProduceAdapterConnectType = 7;
					slaveInfo.InformationEquipmentInfo.ProduceApplicationType = 6;
					slaveInfo.InformationEquipmentInfo.ProducePriority = 4;
					slaveInfo.InformationEquipmentInfo.ProduceConnectPointMax = 199;
					slaveInfo.InformationEquipmentInfo.ProduceConnectPointMin = 100;
					slaveInfo.InformationEquipmentInfo.ProduceDataSizeMax = 1448u;
					slaveInfo.InformationEquipmentInfo.ProduceDataSizeMin = 1u;
					slaveInfo.InformationEquipmentInfo.ProduceRPIMax = 1000000000u;
					slaveInfo.InformationEquipmentInfo.ProduceRPIMin = 1000u;
					slaveInfo.InformationEquipmentInfo.ConsumerAdapterConnectType = 2;
					slaveInfo.InformationEquipmentInfo.ConsumerApplicationType = 6;
					slaveInfo.InformationEquipmentInfo.ConsumerPriority = 4;
					slaveInfo.InformationEquipmentInfo.ConsumerConnectPointMax = 199;
					slaveInfo.InformationEquipmentInfo.ConsumerConnectPointMin = 100;
					slaveInfo.InformationEquipmentInfo.ConsumerDataSizeMax = 1448u;
					slaveInfo.InformationEquipmentInfo.ConsumerDataSizeMin = 1u;
					slaveInfo.InformationEquipmentInfo.ConsumerRPIMax = 1000000000u;
					slaveInfo.InformationEquipmentInfo.ConsumerRPIMin = 1000u;
					slaveInfo.SlaveNum = slaveNum;
					slaveNode.Tag = slaveInfo;
					rootNode.Nodes.Add(slaveNode);
					MasterConfigForm.MasterConfig.treeViewSlave.ExpandAll();
					var count = MasterConfigForm.MasterConfig.treeViewSlave.Nodes[0].Nodes.Count;
					MasterConfigForm.MasterConfig.labelSlaveCnt.Text = "当前从站个数：" + count;
				}
			}
		}

		/// <summary>
		/// Returns the lowest free number from 1 to 256 and marks it used. For example, after three
		/// double-clicks slots 1 to 3 are taken and the next call returns 4. It returns 0 once all
		/// 256 slots are taken.
		/// </summary>
		private int GetSlaveCnt()
		{
			for (var i = 1; i < 257; i++)
			{
				if (slaveCnt[i] == 0)
				{
					slaveCnt[i] = 1;
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Disposes designer components such as the image list only on an explicit dispose, then
		/// lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls and wires every event handler. The tree sorts ascending on column
		/// 0. The image list loads three images from resources, and their indices 0, 1 and 2 are
		/// the values the expand, collapse and double-click handlers test.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var comparer = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AddEdsForm));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonAddEds = new System.Windows.Forms.Button();
			this.buttonDelDevice = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.treeListViewVariable = new System.Windows.Forms.TreeListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.textBox1.BackColor = System.Drawing.Color.DarkTurquoise;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(840, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = " 设备库";
			this.buttonAddEds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAddEds.Location = new System.Drawing.Point(36, 48);
			this.buttonAddEds.Name = "buttonAddEds";
			this.buttonAddEds.Size = new System.Drawing.Size(87, 36);
			this.buttonAddEds.TabIndex = 1;
			this.buttonAddEds.Text = "添加EDS文件";
			this.buttonAddEds.UseVisualStyleBackColor = true;
			this.buttonAddEds.Click += new System.EventHandler(this.buttonAddEds_Click);
			this.buttonDelDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelDevice.Location = new System.Drawing.Point(155, 48);
			this.buttonDelDevice.Name = "buttonDelDevice";
			this.buttonDelDevice.Size = new System.Drawing.Size(84, 36);
			this.buttonDelDevice.TabIndex = 2;
			this.buttonDelDevice.Text = "删除设备";
			this.buttonDelDevice.UseVisualStyleBackColor = true;
			this.buttonDelDevice.Click += new System.EventHandler(this.buttonDelDevice_Click);
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.treeListViewVariable);
			this.panel1.Location = new System.Drawing.Point(18, 97);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(801, 517);
			this.panel1.TabIndex = 3;
			this.treeListViewVariable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.treeListViewVariable.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.treeListViewVariable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3
			});
			comparer.Column = 0;
			comparer.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListViewVariable.Comparer = comparer;
			this.treeListViewVariable.GridLines = true;
			this.treeListViewVariable.HideSelection = false;
			this.treeListViewVariable.LargeImageList = this.imageList1;
			this.treeListViewVariable.Location = new System.Drawing.Point(16, 18);
			this.treeListViewVariable.MultiSelect = false;
			this.treeListViewVariable.Name = "treeListViewVariable";
			this.treeListViewVariable.PlusMinusLineColor = System.Drawing.Color.Red;
			this.treeListViewVariable.Size = new System.Drawing.Size(764, 483);
			this.treeListViewVariable.SmallImageList = this.imageList1;
			this.treeListViewVariable.TabIndex = 4;
			this.treeListViewVariable.UseCompatibleStateImageBehavior = false;
			this.treeListViewVariable.AfterExpand += new System.Windows.Forms.TreeListViewEventHandler(this.treeListViewVariable_AfterExpand);
			this.treeListViewVariable.AfterCollapse += new System.Windows.Forms.TreeListViewEventHandler(this.treeListViewVariable_AfterCollapse);
			this.treeListViewVariable.DoubleClick += new System.EventHandler(this.treeListViewVariable_DoubleClick);
			this.columnHeader1.Text = "名称";
			this.columnHeader1.Width = 363;
			this.columnHeader2.Text = "版本";
			this.columnHeader2.Width = 135;
			this.columnHeader3.Text = "文件描述";
			this.columnHeader3.Width = 262;
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "加号展开.png");
			this.imageList1.Images.SetKeyName(1, "减号收起.png");
			this.imageList1.Images.SetKeyName(2, "EDS文件.png");
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.InactiveBorder;
			base.ClientSize = new System.Drawing.Size(840, 626);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.buttonDelDevice);
			base.Controls.Add(this.buttonAddEds);
			base.Controls.Add(this.textBox1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "AddEdsForm";
			this.Text = "AddEdsForm";
			base.Load += new System.EventHandler(this.AddEdsForm_Load);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
