/*
 * Shows a single label naming the link chosen at startup: XNet when
 * EtherNetIPTool.ProtocolTypeIsXNet is true, otherwise Modbus.
 */
using System.Windows.Forms;

namespace EtherNetIPTool
{
    /// <summary>
    /// Adapter (slave) mode: shows the link the tool was started on.
    /// </summary>
    public class SlaveConfigForm : Form
    {
        private Label labelLink;

        public SlaveConfigForm()
        {
            InitializeComponent();
            labelLink.Text = "当前连接：" + (EtherNetIPTool.ProtocolTypeIsXNet ? "XNet" : "Modbus");
        }

        private void InitializeComponent()
        {
            this.labelLink = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLink
            // 
            this.labelLink.AutoSize = true;
            this.labelLink.Location = new System.Drawing.Point(35, 39);
            this.labelLink.Name = "labelLink";
            // 
            // SlaveConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(311, 227);
            this.Controls.Add(this.labelLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SlaveConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EtherNetIP从站配置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
