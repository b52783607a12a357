/*
 * Shows a tabbed configuration dialog in which each tab hosts an embedded form whose type name is
 * stored in that tab's Tag. The forms are created by reflection on first selection, and
 * tabFormCreated records which tab indexes are done. On close, the dialog releases the connection
 * that matches the module's ProtocolType and shows the host main form again.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace PLC
{
    public partial class PLCConfigForm : Form
    {
        /// <summary>
        /// One flag per designer tab, indexed by SelectedIndex; 1 means that tab's form already
        /// exists.
        /// </summary>
        public int[] tabFormCreated = new int[4];

        public PLCConfigForm()
        {
            InitializeComponent();
        }

        private void PLCConfigForm_Load(object sender, EventArgs e)
        {
            // SelectedIndex is 0 at load, so the info form fills tabPage1 and its flag is set.
            GenerateForm("PLC.InfoForm", tabControl1);

            if (!PLC.Instance.ShowEthConfig)
            {
                // Removing the tab from the control hides Ethernet settings; its flag slot stays 0
                // and unused.
                tabPage4.Parent = null;
            }
        }

        #region 界面切换
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabFormCreated[tabControl1.SelectedIndex] == 0)
            {
                GenerateSelectedTabForm(sender, e);
            }
        }

        private void GenerateSelectedTabForm(object sender, EventArgs e)
        {
            string formTypeName = ((TabControl)sender).SelectedTab.Tag.ToString();
            GenerateForm(formTypeName, sender);
        }

        public void GenerateForm(string formTypeName, object sender)
        {
            // CreateInstance returns null for a name that matches no type in this assembly, and
            // the next line then throws.
            Form form = (Form)Assembly.GetExecutingAssembly().CreateInstance(formTypeName);
            form.FormBorderStyle = FormBorderStyle.None;
            // A form must stop being top-level before it can be parented to a tab page.
            form.TopLevel = false;
            form.Parent = ((TabControl)sender).SelectedTab;
            form.ControlBox = false;
            form.Dock = DockStyle.Fill;
            form.Show();
            tabFormCreated[((TabControl)sender).SelectedIndex] = 1;
        }
        #endregion

        private void PLCConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Failures such as ports never created are swallowed, so the main form is always
            // restored.
            try
            {
                if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.Serial)
                {
                    PLC.Instance.XNet_Comm.ReleaseComPort();
                    PLC.Instance.XNet_Comm.CloseConnectServer();
                }
                else if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.XNET)
                {
                    PLC.Instance.Modbus_XComm.XNS_MB_CloseConnect(PLC.Instance.ConnectTargetVal);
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
