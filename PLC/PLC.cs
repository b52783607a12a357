/*
 * Serves as a configuration module that a host application loads through IConfigModule, offering a
 * button with an image, name and culture-dependent caption. The constructor stores itself in the
 * static Instance, which the module's forms use to reach the shared ports, settings and host main
 * form. It then reads ConfigInfo.xml from the application base directory to get the USB flag and
 * the Modbus RTU serial settings. A click creates fresh XNet and Modbus ports, connects them only
 * if the local server is running, and swaps the host main form for the link form. The host must
 * set MainFormInstance before any click.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using XNetAPI;
using Modbus;
using I_Mdls;

namespace PLC
{
    public class PLC : IConfigModule
    {
        /// <summary>
        /// Holds the most recently constructed module, so every later construction replaces what
        /// the forms see.
        /// </summary>
        public static PLC Instance;
        #region 系统接口
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dllPath"></param>
        public PLC(string dllPath)
        {
            Instance = this;

            // Image.FromFile throws if the icon is missing under dllPath\image, which aborts
            // construction before any config is read.
            buttonImg = Image.FromFile(System.IO.Path.Combine(dllPath, "image", "PLC.ico"));
            buttonName = "buttonPLC";

            // Chinese and English cultures of any region match. Any other culture leaves
            // buttonText null and IsEnglish false.
            switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "zh":
                    {
                        this.buttonText = "PLC";
                        Instance.IsEnglish = false;
                    }
                    break;

                case "en":
                    {
                        this.buttonText = "PLC";
                        Instance.IsEnglish = true;
                    }
                    break;

                default:
                    break;
            }

            Modbus_Comm = new Modbus.XNetModbusConfig();
            LoadConfigFile();
        }

        //主界面按钮绘制，用户自行定义
        public System.Drawing.Image buttonImg;//添加功能模块页面的按钮Image
        public System.Drawing.Image ButtonImg { get { return buttonImg; } }//按钮图片

        public string buttonName;
        public string ButtonName { get { return buttonName; } }//button的Name

        public string buttonText;//显示在按钮下面的文本
        public string ButtonText { get { return buttonText; } }

        private bool _isopenusb;

        public bool IsOpenUsb { get { return _isopenusb; } }

        /// <summary>
        /// Fixed slot the host uses for this module's button.
        /// </summary>
        public int LocationIndex { get { return 2; } }

        public double ScalingWinX { get; set; }
        public double ScalingWinY { get; set; }

        public double ScalingInX { get; set; }
        public double ScalingInY { get; set; }

        public Form MainFormInstance { get; set; }//父窗体实例

        //主界面判断是否显示以太网配置
        public bool ShowEthConfig = true;
        /// <summary>
        /// Read when the config form closes to choose which connection to release; with the
        /// Ethernet default, neither connection is closed there.
        /// </summary>
        public E_ProtocolType ProtocolType = E_ProtocolType.Ethernet;

        //功能模块按钮单击事件，用户自行开发
        public void button_Click(object sender, EventArgs e)
        {
            // Each click replaces the previous port objects without closing them.
            this.XNet_Comm = new XNetPort();
            this.Modbus_XComm = new ModbusPort();

            // When the server is not running, the ports are created but left unconnected.
            if (this.XNet_Serve.IfServerIsRunning())
            {
                XNet_Comm.ConnectServer();
                Modbus_XComm.ConnectServer();
            }

            ModbusMethod_fun = new ModbusMethod();
            PLCLinkForm plcLinkForm = new PLCLinkForm();

            //隐藏主窗体
            MainFormInstance.Hide();  //隐藏主窗体
            plcLinkForm.Show();//显示功能模块窗体
        }
        #region 通信接口
        public XNetAPI.XNetPort XNet_Comm;
        public Modbus.XNetModbusConfig Modbus_Comm;
        public XNetAPI.ModbusPort Modbus_XComm;
        public ModbusMethod ModbusMethod_fun;

        public Serve XNet_Serve = new Serve();
        /// <summary>
        /// Passed to XNS_MB_CloseConnect when the config form closes over an XNET connection.
        /// </summary>
        public ModbusPort.ConnectTarget ConnectTargetVal = new ModbusPort.ConnectTarget();
        public ModbusPort.CommParameters CommParameters = new ModbusPort.CommParameters();

        /// <summary>
        /// Fills Modbus_Comm.SPortParam from ConfigInfo.xml; a missing file or IsOpenUsb node
        /// throws out of the constructor, while serial-node failures fall back to defaults.
        /// </summary>
        void LoadConfigFile()
        {
            // This port only carries parameters; nothing here opens it.
            Modbus_Comm.SPortParam = new System.IO.Ports.SerialPort();

            //加载通信信息
            System.Xml.XmlDocument xmlConfigFile = new System.Xml.XmlDocument();
            string strBaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory normally ends with a separator, so plain concatenation yields a full
            // path.
            xmlConfigFile.Load(strBaseDirectory + "ConfigInfo.xml");

            //加载是否打开USB通信
            this._isopenusb = Convert.ToBoolean(xmlConfigFile.SelectSingleNode("/ConfigTool/BaseInfo/IsOpenUsb").InnerXml);

            //加载串口配置信息
            try
            {
                int intBaud = Convert.ToInt32(xmlConfigFile.SelectSingleNode("/ConfigTool/Communication/ModbusRtuPLC/Baud").InnerXml);
                int intDataBit = Convert.ToInt32(xmlConfigFile.SelectSingleNode("/ConfigTool/Communication/ModbusRtuPLC/DataBit").InnerXml);
                double dblStopBit = Convert.ToDouble(xmlConfigFile.SelectSingleNode("/ConfigTool/Communication/ModbusRtuPLC/StopBit").InnerXml);
                string sParity = xmlConfigFile.SelectSingleNode("/ConfigTool/Communication/ModbusRtuPLC/Parity").InnerXml.Trim().ToLower();

                Modbus_Comm.SPortParam.BaudRate = intBaud;
                Modbus_Comm.SPortParam.DataBits = intDataBit;

                // Any value other than 1, 1.5 or 2 leaves StopBits at the SerialPort default.
                if (dblStopBit == 1)
                    Modbus_Comm.SPortParam.StopBits = System.IO.Ports.StopBits.One;
                else if (dblStopBit == 1.5)
                    Modbus_Comm.SPortParam.StopBits = System.IO.Ports.StopBits.OnePointFive;
                else if (dblStopBit == 2)
                    Modbus_Comm.SPortParam.StopBits = System.IO.Ports.StopBits.Two;

                // The text is trimmed and lower-cased first, so " ODD " selects Odd; "empty" maps
                // to Space, "mask" to Mark, and anything unknown to Even.
                switch (sParity)
                {
                    case "none": Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.None; break;
                    case "odd": Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Odd; break;
                    case "even": Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Even; break;
                    case "empty": Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Space; break;
                    case "mask": Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Mark; break;
                    default: Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Even; break;
                }
            }
            catch (Exception)
            {
                // Any failure in the block, including an out-of-range DataBits, replaces all four
                // settings, so a baud rate already set is overwritten with 19200.
                MessageBox.Show(MultiLanguage.Language.GetString("加载配置参数节点信息失败！", "Example Load configuration parameter information!"));
                Modbus_Comm.SPortParam.BaudRate = 19200;
                Modbus_Comm.SPortParam.DataBits = 8;
                Modbus_Comm.SPortParam.StopBits = System.IO.Ports.StopBits.One;
                Modbus_Comm.SPortParam.Parity = System.IO.Ports.Parity.Even;
            }
        }
        #endregion
        public bool IsEnglish { get; set; }
        #endregion
    }
}
