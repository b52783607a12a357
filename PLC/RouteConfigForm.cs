/*
 * Shows the link in use as one label: a bilingual prefix and then the enum name, read once at
 * construction.
 */
using System.Windows.Forms;
using MultiLanguage;

namespace PLC
{
    /// <summary>
    /// The link in use, read-only.
    /// </summary>
    public class RouteConfigForm : Form
    {
        private Label labelRoute;

        public RouteConfigForm()
        {
            InitializeComponent();
            labelRoute.Text = Language.GetString("当前连接：", "Link in use: ") + PLC.Instance.ProtocolType;
        }

        private void InitializeComponent()
        {
            this.labelRoute = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelRoute
            // 
            this.labelRoute.AutoSize = true;
            this.labelRoute.Location = new System.Drawing.Point(81, 67);
            this.labelRoute.Name = "labelRoute";
            // 
            // RouteConfigForm
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.labelRoute);
            this.Name = "RouteConfigForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
