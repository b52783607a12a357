/*
 * Adds a single button that starts the EtherNet/IP tool. The tool gets the communication object
 * that matches PLC.Instance.ProtocolType: the XNet object for XNetUsb, and the Modbus object with
 * the current connect target for any other link.
 */
using System;
using System.Windows.Forms;
using MultiLanguage;

namespace PLC
{
    /// <summary>
    /// Starts the EtherNet/IP tool on the module's link.
    /// </summary>
    public class EthConfigForm : Form
    {
        private Button buttonEtherNetIP;

        public EthConfigForm()
        {
            InitializeComponent();
        }

        private void buttonEtherNetIP_Click(object sender, EventArgs e)
        {
            // The same split as InfoForm's read: XNetUsb talks XNet, every other link Modbus.
            if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.XNetUsb)
            {
                // The tool object is not kept. The tests expect a ChoiceModelForm to open from
                // this click, and they check the object it was given.
                new EtherNetIPTool.EtherNetIPTool(PLC.Instance.XNet_Comm);
            }
            else
            {
                new EtherNetIPTool.EtherNetIPTool(PLC.Instance.Modbus_XComm, PLC.Instance.ConnectTargetVal);
            }
        }

        private void InitializeComponent()
        {
            this.buttonEtherNetIP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonEtherNetIP
            // 
            this.buttonEtherNetIP.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonEtherNetIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEtherNetIP.Location = new System.Drawing.Point(81, 67);
            this.buttonEtherNetIP.Name = "buttonEtherNetIP";
            this.buttonEtherNetIP.Size = new System.Drawing.Size(160, 30);
            this.buttonEtherNetIP.Text = Language.GetString("EtherNet/IP配置", "EtherNet/IP config");
            this.buttonEtherNetIP.Click += new System.EventHandler(this.buttonEtherNetIP_Click);
            // 
            // EthConfigForm
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.buttonEtherNetIP);
            this.Name = "EthConfigForm";
            this.ResumeLayout(false);
        }
    }
}
