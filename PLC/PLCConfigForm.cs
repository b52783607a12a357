using System;
using System.Windows.Forms;
using System.Reflection;

namespace PLC
{
    public partial class PLCConfigForm : Form
    {
        /// <summary>
        /// There is one flag per tab index. A value of 1 means that tab's form already exists, so
        /// revisiting the tab does not build it again.
        /// </summary>
        public int[] s = new int[4];

        public PLCConfigForm()
        {
            InitializeComponent();
        }

        private void PLCConfigForm_Load(object sender, EventArgs e)
        {
            // Tab 0 is already selected at load, so no SelectedIndexChanged fires for it.
            string _info = "PLC.InfoForm";
            GenerateForm(_info, tabControl1);

            if (!PLC.Instance.ShowEthConfig)
            {
                tabPage4.Parent = null;
            }
        }

        #region 界面切换
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s[tabControl1.SelectedIndex] == 0)
            {
                btnX_Click(sender, e);
            }
        }

        private void btnX_Click(object sender, EventArgs e)
        {
            // The Tag holds the full type name of a Form in this assembly.
            string _subID = ((TabControl)sender).SelectedTab.Tag.ToString();
            GenerateForm(_subID, sender);
        }

        public void GenerateForm(string form, object sender)
        {
            Form _form = (Form)Assembly.GetExecutingAssembly().CreateInstance(form);
            _form.FormBorderStyle = FormBorderStyle.None;
            // A form must stop being top-level before it can be placed on a tab page.
            _form.TopLevel = false;
            _form.Parent = (TabPage)(((TabControl)sender).SelectedTab);
            _form.ControlBox = false;
            _form.Dock = DockStyle.Fill;
            _form.Show();
            s[((TabControl)sender).SelectedIndex] = 1;
        }
        #endregion

        private void PLCConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors are swallowed so the main window is always shown again below.
            try
            {
                if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.Serial)
                {
                    PLC.Instance.XNet_Comm.ReleaseComPort();
                    PLC.Instance.XNet_Comm.CloseConnectServer();
                }
                else if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.XNET)
                {
                    int intConnectTarget = PLC.Instance.Modbus_XComm.XNS_MB_CloseConnect(PLC.Instance.ConnectTargetVal);
                    PLC.Instance.Modbus_XComm.CloseConnectServer();
                }
            }
            catch
            {
            }
            PLC.Instance.MainFormInstance.Show();
        }

        private void freeFormat_group_Enter(object sender, EventArgs e)
        {

        }

        private void InternetComUpDown_ValueChanged(object sender, EventArgs e)
        {

        }

        private void menuStripPLCConfig_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
