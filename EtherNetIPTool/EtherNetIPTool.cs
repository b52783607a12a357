/*
 * Stores the given port in static fields, sets ProtocolTypeIsXNet to match, then opens
 * ChoiceModelForm modally.
 */
using XNetAPI;

namespace EtherNetIPTool
{
    public class EtherNetIPTool
    {
        /// <summary>
        /// Static, so all instances share one port; each constructor call overwrites it.
        /// </summary>
        public static XNetAPI.ModbusPort Modbus_XComm = new XNetAPI.ModbusPort();
        public static XNetAPI.ModbusPort.ConnectTarget ConnectTargetVal = default(XNetAPI.ModbusPort.ConnectTarget);

        public static XNetAPI.XNetPort XNet_Comm = new XNetAPI.XNetPort();

        /// <summary>
        /// True until the Modbus constructor clears it.
        /// </summary>
        public static bool ProtocolTypeIsXNet = true;

        public EtherNetIPTool(XNetAPI.ModbusPort Modbus_XComm_para,
                              XNetAPI.ModbusPort.ConnectTarget ConnectTargetVal_para)
        {
            Modbus_XComm = Modbus_XComm_para;
            ConnectTargetVal = ConnectTargetVal_para;
            ProtocolTypeIsXNet = false;
            ChoiceModelForm choiceForm = new ChoiceModelForm();
            // Blocks until the form closes; the fields are already set when it opens.
            choiceForm.ShowDialog();
            choiceForm.Dispose();
        }

        public EtherNetIPTool(XNetAPI.XNetPort XNet_Comm_para)
        {
            XNet_Comm = XNet_Comm_para; ProtocolTypeIsXNet = true;
            ChoiceModelForm choiceForm = new ChoiceModelForm();
            choiceForm.ShowDialog();
            choiceForm.Dispose();
        }
    }
}
