/*
 * Fills a drop-down with every E_ProtocolType and preselects the one PLC.Instance already holds.
 * Connect stores the choice and hands over to PLCConfigForm, but only while the XNet server is
 * running. The connected flag decides which window follows when this one closes.
 */
using System;
using System.Windows.Forms;
using I_Mdls;
using MultiLanguage;

namespace PLC
{
    /// <summary>
    /// Chooses the link to the PLC and opens the settings window on it.
    /// </summary>
    public class PLCLinkForm : Form
    {
        private Label label1;
        private ComboBox comboBoxProtocol;
        private Button buttonConnect;
        /// <summary>
        /// This is set only on a successful connect. It stays false when the form is closed any
        /// other way, including after a refused connect.
        /// </summary>
        private bool connected;

        public PLCLinkForm()
        {
            InitializeComponent();
            foreach (E_ProtocolType type in Enum.GetValues(typeof(E_ProtocolType)))
            {
                comboBoxProtocol.Items.Add(type);
            }
            comboBoxProtocol.SelectedItem = PLC.Instance.ProtocolType;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The check comes before anything is stored. A refusal leaves ProtocolType unchanged
            // and keeps this window open.
            if (!PLC.Instance.XNet_Serve.IfServerIsRunning())
            {
                MessageBox.Show(Language.GetString("XNet服务未运行，请先启动服务。", "The XNet server is not running. Start it first."));
                return;
            }
            // This cast relies on the DropDownList style and the preselection in the constructor,
            // which keep SelectedItem an E_ProtocolType.
            PLC.Instance.ProtocolType = (E_ProtocolType)comboBoxProtocol.SelectedItem;
            connected = true;
            new PLCConfigForm().Show();
            // Close raises FormClosed at once. connected must already be true here, or the main
            // window would reappear beside the settings window.
            this.Close();
        }

        private void PLCLinkForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closed without connecting: no settings window will show the main window again.
            if (!connected)
            {
                PLC.Instance.MainFormInstance.Show();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 33);
            this.label1.Name = "label1";
            this.label1.Text = Language.GetString("连接方式：", "Link:");
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.Location = new System.Drawing.Point(110, 30);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(150, 20);
            // 
            // buttonConnect
            // 
            this.buttonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConnect.Location = new System.Drawing.Point(185, 75);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.Text = Language.GetString("连接", "Connect");
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // PLCLinkForm
            // 
            this.AcceptButton = this.buttonConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxProtocol);
            this.Controls.Add(this.buttonConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLCLinkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Language.GetString("连接PLC", "Connect to PLC");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PLCLinkForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
