/*
 * Mode-selection dialog: the scanner button opens the master configuration form and the adapter
 * button opens the slave form, each modally; the chosen form is disposed once it returns and this
 * chooser then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EtherNetIPTool
{
    public class ChoiceModelForm : Form
    {
        private Button buttonScanner;
        private Button buttonAdapter;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Designer container; nothing is added to it in InitializeComponent, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ChoiceModelForm()
        {
            InitializeComponent();
        }
         
        private void buttonAdapter_Click(object sender, EventArgs e)
        {
            // Same hide, modal show, then close order as the master path.
            SlaveConfigForm slave = new SlaveConfigForm();
            this.Hide();
            slave.ShowDialog();
            slave.Dispose();
            this.Close();
        }

        private void buttonScanner_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed first: ShowDialog blocks here until the master form
            // closes, and only then is this chooser closed, so the user never returns to the mode
            // choice.
            MasterConfigForm master = new MasterConfigForm();
            this.Hide();
            master.ShowDialog();
            master.Dispose();
            this.Close();
        }

        /// <summary>
        /// Releases the container only on explicit disposal (disposing true), before the base form
        /// cleans up.
        /// </summary>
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
        /// Each button sits in its own bordered 173x48 panel, so the panels frame the buttons;
        /// layout stays suspended until every control is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonScanner = new System.Windows.Forms.Button();
            this.buttonAdapter = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonScanner
            // 
            this.buttonScanner.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonScanner.FlatAppearance.BorderSize = 0;
            this.buttonScanner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanner.Location = new System.Drawing.Point(0, 0);
            this.buttonScanner.Name = "buttonScanner";
            this.buttonScanner.Size = new System.Drawing.Size(173, 48);
            this.buttonScanner.TabIndex = 0;
            this.buttonScanner.Text = "点击此处进入主站配置";
            this.buttonScanner.UseVisualStyleBackColor = false;
            this.buttonScanner.Click += new System.EventHandler(this.buttonScanner_Click);
            // 
            // buttonAdapter
            // 
            this.buttonAdapter.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonAdapter.FlatAppearance.BorderSize = 0;
            this.buttonAdapter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdapter.Location = new System.Drawing.Point(0, -1);
            this.buttonAdapter.Name = "buttonAdapter";
            this.buttonAdapter.Size = new System.Drawing.Size(173, 49);
            this.buttonAdapter.TabIndex = 1;
            this.buttonAdapter.Text = "点击此处进入从站配置";
            this.buttonAdapter.UseVisualStyleBackColor = false;
            this.buttonAdapter.Click += new System.EventHandler(this.buttonAdapter_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "请选择要进入的配置模式：";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonAdapter);
            this.panel1.Location = new System.Drawing.Point(73, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(173, 48);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.buttonScanner);
            this.panel2.Location = new System.Drawing.Point(73, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 48);
            this.panel2.TabIndex = 4;
            // 
            // ChoiceModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(311, 227);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChoiceModelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EtherNetIP配置";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
