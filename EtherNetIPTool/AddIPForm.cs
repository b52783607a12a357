/*
 * Asks for an IPv4 address for the slave selected in MasterConfigForm's slave tree and stores it
 * in that node's SlaveInfo. Invalid text shows a message and keeps the dialog open, while valid
 * text is written back to the node and closes the dialog.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EtherNetIPTool
{
    /// <summary>
    /// Sets the IP address of the slave selected in the scanner's device list.
    /// </summary>
    public class AddIPForm : Form
    {
        private Label labelName;
        private Label labelIP;
        private TextBox textBoxIP;
        private Button buttonOK;

        public AddIPForm(string name)
        {
            InitializeComponent();
            labelName.Text = "从站：" + name;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // IPAddress.TryParse also takes forms such as "10.1", so four parts are required.
            if (textBoxIP.Text.Split('.').Length != 4 || !IPAddress.TryParse(textBoxIP.Text, out address)
                || address.AddressFamily != AddressFamily.InterNetwork)
            {
                MessageBox.Show("IP地址无效");
                return;
            }
            // Reads the selection through the static MasterConfig reference. The right-click
            // handler there selects the node before the menu that opens this dialog appears.
            TreeNode node = MasterConfigForm.MasterConfig.treeViewSlave.SelectedNode;
            EDS.SlaveInfo slaveInfo = (EDS.SlaveInfo)node.Tag;
            slaveInfo.IP = address.ToString();
            node.Tag = slaveInfo;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(20, 20);
            this.labelName.Name = "labelName";
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(20, 52);
            this.labelIP.Name = "labelIP";
            this.labelIP.Text = "IP地址：";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(90, 48);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(150, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Location = new System.Drawing.Point(165, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // AddIPForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(270, 125);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddIPForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "设置IP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
