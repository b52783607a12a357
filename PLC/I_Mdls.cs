using System;
using System.Drawing;
using System.Windows.Forms;

namespace I_Mdls
{
    /// <summary>
    /// A module of the main window: the button it puts there and what a click on it does.
    /// </summary>
    public interface IConfigModule
    {
        Image ButtonImg { get; }

        string ButtonText { get; }

        string ButtonName { get; }

        Form MainFormInstance { get; set; }

        void button_Click(object sender, EventArgs e);
    }

    /// <summary>
    /// The links a module can reach the PLC over.
    /// </summary>
    public enum E_ProtocolType
    {
        Ethernet,
        Serial,
        XNET,
        XNetUsb,
        XMCom
    }
}
