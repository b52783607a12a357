/*
 * Shows the serial settings of PLC.Instance's Modbus link as one bilingual label. The label text
 * is built once, in the constructor, and nothing is written back to the port.
 */
using System.IO.Ports;
using System.Windows.Forms;
using MultiLanguage;

namespace PLC
{
    /// <summary>
    /// The serial settings loaded from ConfigInfo.xml, read-only.
    /// </summary>
    public class ComConfigForm : Form
    {
        private Label labelCom;

        public ComConfigForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because labelCom is null until then. A later
            // change to the port shows only in a newly made form.
            SerialPort port = PLC.Instance.Modbus_Comm.SPortParam;
            labelCom.Text = Language.GetString("波特率：", "Baud rate: ") + port.BaudRate + "\r\n\r\n"
                + Language.GetString("数据位：", "Data bits: ") + port.DataBits + "\r\n\r\n"
                + Language.GetString("停止位：", "Stop bits: ") + port.StopBits + "\r\n\r\n"
                + Language.GetString("校验：", "Parity: ") + port.Parity;
        }

        private void InitializeComponent()
        {
            this.labelCom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCom
            // 
            this.labelCom.AutoSize = true;
            this.labelCom.Location = new System.Drawing.Point(81, 67);
            this.labelCom.Name = "labelCom";
            // 
            // ComConfigForm
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.labelCom);
            this.Name = "ComConfigForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
