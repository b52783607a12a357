/*
 * A borderless WinForms panel that reads identity data from the connected PLC (IP address, series
 * and model, alias, firmware and software versions, device ID) and lets the user rewrite the
 * alias. ShowInfo runs silently on load and with a result message from the Read button; it picks
 * the XNet or Modbus path by PLC.Instance.ProtocolType and calls the matching XN_ or XM_ helpers,
 * each filling one or two controls from register reads. Series and model come from matching the
 * device's serial and model numbers against Serial.ini in the shared Documents folder. A
 * support.ini list then decides whether the IP row stays visible and sets
 * PLC.Instance.ShowEthConfig. Helpers report failure by throwing, and ShowInfo's one catch turns
 * any failure into a single message; controls filled before the failure keep their new values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XNetAPI;
using System.IO;
using System.Runtime.InteropServices;
using MultiLanguage;

namespace PLC
{
    public class InfoForm : Form
    {
        /// <summary>
        /// Passed to SHGetSpecialFolderPath so that both ini lookups resolve the all-users
        /// Documents folder, not the current user's.
        /// </summary>
        private const int CSIDL_COMMON_DOCUMENTS = 0x2e;
        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Returns the number of characters copied, without the terminating null. Callers pass that
        /// count to Substring to cut off the unused zero bytes in the buffer. A missing key with a
        /// null default gives an empty string and a return of 0.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);
        [DllImport("shell32.dll")]
        static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);
        #region 多语言
        /// <summary>
        /// Runs only after InitializeComponent, because it overwrites captions on controls that
        /// method creates. In Chinese mode nothing changes, and the designer's Chinese captions
        /// stay. Only the captions listed here are switched.
        /// </summary>
        private void LanguageInit()
        {
            if (PLC.Instance.IsEnglish)
            {
              
                this.buttonHelp.Text = "Help";
                this.button1.Text = "Read";
                this.button2.Text = "Write";
                this.label1.Text = "Series";
          
                this.label4.Text = "Type";
                this.label6.Text = "Alias";
                this.buttonRevamp.Text = "Revamp";
                this.label8.Text = "FirmwareVer";
                this.label10.Text = "SoftwareVer";
                this.label12.Text = "ID";
                this.label14.Text = "IP";
            }
        }
        #endregion
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// label_series, label_type, label_firmware, label_software and label_ip show values read
        /// from the PLC. The numbered labels are the captions beside them.
        /// </summary>
        private Label label1;
        private Label label_series;
        private Label label_type;
        private Label label4;
        private Label label6;
        private Label label_firmware;
        private Label label8;
        private Label label_software;
        private Label label10;
        private Label label12;
        private Label label_ip;
        /// <summary>
        /// Caption of the IP row. The series check hides it when the series is not in the Ethernet
        /// list, and nothing in this form shows it again.
        /// </summary>
        private Label label14;
        private Button buttonRevamp;
        /// <summary>
        /// Alias editor. It stays disabled except between a Revamp click and the next read or
        /// write.
        /// </summary>
        private TextBox textBoxName;
        private Button button1;
        private Button button2;
        private Button buttonHelp;
        private TextBox textBox_id;
        /// <summary>
        /// Builds the controls first and then applies the language, so LanguageInit finds every
        /// control it renames.
        /// </summary>
        public InfoForm()
        {
            InitializeComponent();
            LanguageInit();
        }

        /// <summary>
        /// Flag 1 makes ShowInfo report success or failure in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ShowInfo(1);
        }
        /// <summary>
        ///  点击读取按钮时，flag为1，初始化时为0
        /// </summary>
        /// <param name="flag">标志，区分初始化和点击读取按钮</param>
        private void ShowInfo(int flag)//不需要释放无法释放的实例，所以需要try和catch
        {
            // Reads the IP itself, then delegates the remaining fields to the protocol's helpers
            // in a fixed order. bytes starts with 10 elements, and the Modbus calls receive it by
            // ref to fill.
            byte[] bytes = new byte[10];
            byte addr;
            int status = 0;
            //readregs数组
            ushort[] array = new ushort[4];
            // In the Modbus branch this becomes config address 8 * 268 + 1 = 2145. In the XNet
            // branch it is passed to ReadConfig as is.
            addr = 8;
            // Disabling here ends any alias edit started with Revamp, so the text box is never
            // editable while it is being refilled.
            textBoxName.Enabled = false;
            try
            {
                //--------------------------	IP号	---------------------------------
                if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.XNetUsb)
                {
                    bytes = PLC.Instance.XNet_Comm.ReadConfig(1, addr); //先判断是否为0
                    string configIP = bytes[1].ToString() + "." + bytes[2].ToString() + "." + bytes[3].ToString() + "." + bytes[4].ToString(); //xn的IP的值
                    if (configIP == "0.0.0.0")
                    {
                        PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 1930, array);
                        label_ip.Text = array[0].ToString() + "." + array[1].ToString() + "." + array[2].ToString() + "." + array[3].ToString();
                    }
                    else
                    {
                        label_ip.Text = configIP;
                    }
                    // The series lookup runs after the IP is written because, when the series has
                    // no Ethernet support, it blanks label_ip and hides its caption. If it throws,
                    // the later helpers are skipped.
                    XN_Get_SeriesType();//判断系列和型号
                    XN_Get_Name();   //PLC名称
                    XN_Get_Firmware();  //固件号
                    XN_Get_Software();  //软件版本
                    XN_Get_id();    //id
                }
                else//XMODBUS
                {
                    // Reads 4 registers at config address 2145. Here the IP sits in bytes 0 to 3,
                    // unlike the XNet layout.
                    status = PLC.Instance.Modbus_XComm.XNS_MB_XJ_ReadConfig(PLC.Instance.ConnectTargetVal, addr * 268 + 1, 4, ref bytes);
                    string modbusIP = bytes[0].ToString() + "." + bytes[1].ToString() + "." + bytes[2].ToString() + "." + bytes[3].ToString();
                    if (status != 0 || modbusIP == "0.0.0.0")
                    {
                        status = PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x778A, 4, ref bytes);
                        if (status != 0)
                        {
                            throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
                        }
                        label_ip.Text = (bytes[0] + bytes[1]).ToString() + "." + (bytes[2] + bytes[3]).ToString() + "." + (bytes[4] + bytes[5]).ToString() + "." + (bytes[6] + bytes[7]).ToString();
                    }
                    else
                    {
                        label_ip.Text = modbusIP;
                    }
                    XM_Get_SeriesType();//判断系列和型号系列
                    XM_Get_Name();    //PLC名称
                    XM_Get_Firmware();  //固件号
                    XM_Get_Software();  //软件版本
                    XM_Get_id();   //id
                }
                // Flag 0 (form load) stays silent, so opening the form with no PLC connected shows
                // no dialog.
                if (flag != 0)
                {
                    MessageBox.Show(Language.GetString("读取成功。", "Success."));
                }
            }
            catch (Exception)
            {
                // Any exception from the helpers ends up here. Its text is dropped in favour of
                // one generic message, and only when flag is nonzero. Fields not reached keep
                // their earlier text.
                if (flag != 0)
                {
                    MessageBox.Show(Language.GetString("读取失败。", "Read failure."));
                }
            }
        }
        /*********************************
         * PLC id号
         * *********************************/
        private void XN_Get_id()
        {
            // D22's high byte is compared with 30. Below it, no ID is read and the box is blanked,
            // so 0x1D05 (29) shows nothing and 0x1E00 (30) goes on.
            ushort[] idGate = new ushort[1];
            /*
             * PLC ID 0x16
             * */
            PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 22, idGate);
            if (idGate[0] >> 8 < 30)
            {
                textBox_id.Text = "";
            }
            else
            {
                byte[] idBytes = new byte[10];
                ushort[] idRegs = new ushort[5];
                // D1900 to D1904 give 10 bytes. BlockCopy copies them in memory order, which is
                // low byte first for each register on little-endian hosts. Bytes 8 and 9 are not
                // used.
                PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 1900, idRegs);//通过操作寄存器1900来获得id号的值
                Buffer.BlockCopy(idRegs, 0, idBytes, 0, 10);
                // Each segment is padded only to a minimum width: 3 digits for id1, id4 and id3,
                // and 4 for id5 and id6. A wider value, such as id1 = 65535, is printed as is.
                string id1 = Convert.ToString(idBytes[0] + (idBytes[1] << 8));
                if (id1.Length < 3)
                {
                    switch (id1.Length)
                    {
                        case 0: id1 = "000" + id1; break;
                        case 1: id1 = "00" + id1; break;
                        case 2: id1 = "0" + id1; break;
                    }
                }
                string id4 = Convert.ToString(idBytes[3]);
                if (id4.Length < 3)
                {
                    switch (id4.Length)
                    {
                        case 0: id4 = "000" + id4; break;
                        case 1: id4 = "00" + id4; break;
                        case 2: id4 = "0" + id4; break;
                    }
                }
                string id3 = Convert.ToString(idBytes[2]);
                if (id3.Length < 3)
                {
                    switch (id3.Length)
                    {
                        case 0: id3 = "000" + id3; break;
                        case 1: id3 = "00" + id3; break;
                        case 2: id3 = "0" + id3; break;
                    }
                }
                // Only this segment is hexadecimal, in upper case. Bytes 0xAB,0x00 give "AB",
                // padded to "00AB".
                string id5 = (idBytes[4] + (idBytes[5] << 8)).ToString("X2");
                if (id5.Length < 4)
                {
                    switch (id5.Length)
                    {
                        case 0: id5 = "0000" + id5; break;
                        case 1: id5 = "000" + id5; break;
                        case 2: id5 = "00" + id5; break;
                        case 3: id5 = "0" + id5; break;
                    }
                }
                string id6 = Convert.ToString(idBytes[6] + (idBytes[7] << 8));
                if (id6.Length < 4)
                {
                    switch (id6.Length)
                    {
                        case 0: id6 = "0000" + id6; break;
                        case 1: id6 = "000" + id6; break;
                        case 2: id6 = "00" + id6; break;
                        case 3: id6 = "0" + id6; break;
                    }
                }
                // All-zero bytes produce exactly these padded strings, so an unset ID shows as an
                // empty box, not as "000-000-000-0000-0000".
                if (id1 == "000" && id4 == "000" && id3 == "000" && id5 == "0000" && id6 == "0000")
                {
                    textBox_id.Text = "";
                }
                else
                {
                    // Byte 3 is printed before byte 2. Bytes {0x2C,0x01,5,7,0xAB,0x00,0x10,0x00}
                    // give "300-007-005-00AB-0016".
                    textBox_id.Text = id1 + "-" + id4 + "-" + id3 + "-" + id5 + "-" + id6;
                }
            }
        }
       
        private void XM_Get_id()
        {
            // Same ID layout as XN_Get_ID, taken from holding registers. The gate is one register
            // at 0x7016, and byte 1 of the pair is compared with 30.
            byte[] idGate = new byte[2];
           
            PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x7016, 1, ref idGate);
            if (idGate[1] < 30)
            {
                textBox_id.Text = "";
            }
            else
            {
                // Reads 5 registers at 0x776c. A nonzero status throws before any formatting, so
                // textBox_id keeps its previous text.
                byte[] idBytes = new byte[10];//存取数据
                                              //固定字节顺序
                if (PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x776c, 5, ref idBytes) != 0)
                {
                    throw (new Exception(Language.GetString("获取失败。", "Failed to get alias.")));
                }

                string id1 = Convert.ToString(idBytes[0] + (idBytes[1] << 8));
                if (id1.Length < 3)
                {
                    switch (id1.Length)
                    {
                        case 0: id1 = "000" + id1; break;
                        case 1: id1 = "00" + id1; break;
                        case 2: id1 = "0" + id1; break;
                    }
                }
                string id4 = Convert.ToString(idBytes[3]);
                if (id4.Length < 3)
                {
                    switch (id4.Length)
                    {
                        case 0: id4 = "000" + id4; break;
                        case 1: id4 = "00" + id4; break;
                        case 2: id4 = "0" + id4; break;
                    }
                }
                string id3 = Convert.ToString(idBytes[2]);
                if (id3.Length < 3)
                {
                    switch (id3.Length)
                    {
                        case 0: id3 = "000" + id3; break;
                        case 1: id3 = "00" + id3; break;
                        case 2: id3 = "0" + id3; break;
                    }
                }
                string id5 = (idBytes[4] + (idBytes[5] << 8)).ToString("X2");
                if (id5.Length < 4)
                {
                    switch (id5.Length)
                    {
                        case 0: id5 = "0000" + id5; break;
                        case 1: id5 = "000" + id5; break;
                        case 2: id5 = "00" + id5; break;
                        case 3: id5 = "0" + id5; break;
                    }
                }
                string id6 = Convert.ToString(idBytes[6] + (idBytes[7] << 8));
                if (id6.Length < 4)
                {
                    switch (id6.Length)
                    {
                        case 0: id6 = "0000" + id6; break;
                        case 1: id6 = "000" + id6; break;
                        case 2: id6 = "00" + id6; break;
                        case 3: id6 = "0" + id6; break;
                    }
                }
                if (id1 == "000" && id4 == "000" && id3 == "000" && id5 == "0000" && id6 == "0000")
                {
                    textBox_id.Text = "";
                }
                else
                {
                    textBox_id.Text = id1 + "-" + id4 + "-" + id3 + "-" + id5 + "-" + id6;
                }
            }
        }
        /*********************************
         * 读取表的6第28个字数，表示软件版本
         * *********************************/
        private void XN_Get_Software()
        {
            // D28 to D31 give 8 ASCII bytes. The text is cut at the first NUL, so "17\0\0…" shows
            // as "V17" plus the "and above version" suffix, and a leading NUL leaves just "V".
            ushort[] array = new ushort[4];
                                      
            PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 28, array);
            byte[] softwareBytes = new byte[8];           //8位的软件版本放在4个寄存器中，通过4*2=8，偶数位0位，奇数位1位，对8位移位操作
            Buffer.BlockCopy(array, 0, softwareBytes, 0, 8);
            string software = "V" + Encoding.ASCII.GetString(softwareBytes);//数字转英文吧V17――V17，dt4为0时无字符，跳出查询
            string[] softwareParts = software.Split('\0');
            label_software.Text = softwareParts[0] + Language.GetString("  及以上版本", "  And above version");
        }
       
        private void XM_Get_Software()
        {
            // Same decoding as XN_Get_Software, from 4 holding registers at 0x701c. A failed read
            // throws and leaves the label unchanged.
            byte[] dataGet = new byte[8];
            if (PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x701c, 4, ref dataGet) != 0)
            {
                throw (new Exception(Language.GetString("获取失败。", "Failed to get alias.")));
            }
            string software = "V" + Encoding.ASCII.GetString(dataGet);
            string[] softwareParts = software.Split('\0');
            label_software.Text = softwareParts[0] + Language.GetString("  及以上版本", "  And above version");
        }
        /*********************************
         * 获取表的3.0的第24个寄存器字数，表示固件号Firmware，play_start[1].ToString("X2")十六进制输出20-10-17
         * *********************************/
        private void XN_Get_Firmware()
        {
            // D24 to D27 hold the version text, and D990 to D991 hold four more bytes printed in
            // hex after it.
            ushort[] dataGet = new ushort[4];
            PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 24, dataGet);
            byte[] firmwareBytes = new byte[8];
            //说明：软件版本V17-17为ASCII码，r通过4*2=8，偶数位0位，奇数位1位，对8位移位操作，用
            Buffer.BlockCopy(dataGet, 0, firmwareBytes, 0, 8);
            string firmware = "V" + Encoding.ASCII.GetString(firmwareBytes);//数字转英文吧V17――V17，dt4为0时无字符，跳出查询
            Array.Clear(dataGet, 0, dataGet.Length);//数组清空复0，表的版本号
            ushort[] dateRegs = new ushort[2];
            PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.D, 990, dateRegs);//读取日期

            byte[] dateBytes = new byte[4];
            Buffer.BlockCopy(dateRegs, 0, dateBytes, 0, 4);//移位
            // Unlike the software version, every NUL is removed here, not just text after the
            // first one. Any characters after a NUL stay joined to the version.
            firmware = firmware.Replace("\0", "");
            // Bytes are printed in the order 3, 2, then 1, then 0. dateBytes = {A0, B1, C2, D3} gives
            // "(D3C2-B1-A0)".
            firmware = firmware + "(" + dateBytes[3].ToString("X2") + dateBytes[2].ToString("X2") + "-" + dateBytes[1].ToString("X2") + "-" + dateBytes[0].ToString("X2") + ")";
            label_firmware.Text = firmware;
        }
       
        private void XM_Get_Firmware()
        {

            byte[] dataGet = new byte[8];//表版本
            // Version text from 4 registers at 0x7018, then 2 registers at 0x73de for the
            // bracketed part. Either failed read throws before the label is touched.
            if (PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x7018, 4, ref dataGet) != 0)
            {
                throw (new Exception(Language.GetString("获取失败。", "Failed to get alias.")));
            }
            string firmware = "V" + Encoding.ASCII.GetString(dataGet);
            Array.Clear(dataGet, 0, dataGet.Length);
            if (PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0x73de, 2, ref dataGet) != 0)
            {
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            firmware = firmware.Replace("\0", "");
            // The second read fills bytes 0 to 3 of dataGet, which are printed in the order 3, 2,
            // then 1, then 0, as in XN_Get_Firmware.
            firmware = firmware + "(" + dataGet[3].ToString("X2") + dataGet[2].ToString("X2") + "-" + dataGet[1].ToString("X2") + "-" + dataGet[0].ToString("X2") + ")";
            label_firmware.Text = firmware;
        }
        /*************************
         * 获取表6.9的第720个字数作为PLC的名称
         * 名字――表6.9,720个字数,20个寄存器
         * *************************/
        private void XN_Get_Name()
        {
            // Alias is 20 registers from OX720 (40 bytes), the same block button2_Click writes.
            ushort[] nameRegs = new ushort[20];//名字占20个寄存器
            PLC.Instance.XNet_Comm.ReadRegs(XNetRegs.OX, 720, nameRegs);
            byte[] nameBytes = new byte[40];
            Buffer.BlockCopy(nameRegs, 0, nameBytes, 0, 40);          //nameRegs［］的东西复制到nameBytes中去，实现名称的转换
            // All 40 bytes are decoded. The zero padding after a short alias becomes NUL
            // characters at the end of the text box text.
            textBoxName.Text = System.Text.Encoding.UTF8.GetString(nameBytes);
        }

        private void XM_Get_Name()
        {
            byte[] nameBytes = new byte[40];
            // 20 holding registers at 0xe790, the address button2_Click writes to over Modbus.
            if (PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.Instance.ConnectTargetVal, 0xe790, 20, ref nameBytes) != 0)
            {
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            textBoxName.Text = System.Text.Encoding.UTF8.GetString(nameBytes);
        }
        /*********************************
         * 读取系列和机型
         * *********************************/
        private void XN_Get_SeriesType()
        {
            #region 读取系列和机型
            // Stage one looks up series and type in Serial.ini. It first tries section
            // "Serial<serial>" directly. If that section's SerialNo differs, it reads SerialNum
            // from [Serial] and scans Serial1 to SerialN for a matching SerialNo. The matched
            // section's Name is the series. The model section is tried as "<series>_<model>", then
            // as "<series>_1" to "<series>_ModelNum". Stage two checks the series against
            // support.ini.
            try
            {
                //获取公共文档路径
                StringBuilder path = new StringBuilder(260);
                // The buffer of 260 characters matches the Windows path limit the function
                // expects.
                SHGetSpecialFolderPath(IntPtr.Zero, path, CSIDL_COMMON_DOCUMENTS, false);
                //定义ini路径
                string iniPath = path + "\\PELTARO\\XNET\\Serial.ini";
                string serialSection = "Serial" + PLC.Instance.XNet_Comm.DeviceInfo.serial.ToString(); //先查串口再判断机型，定义头文件，锁定Serial.ini
                //开始后面操作
                byte[] dataGet = new byte[20];
                // The size passed is GetUpperBound(0) = 19, so at most 18 characters fit. A
                // missing key returns 0, and an empty string never equals the serial, so the scan
                // runs.
                int status = GetPrivateProfileString(serialSection, "SerialNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//获取‘SerilNo’的值，保存到dataGet中
                //判断dataGet和计算机读出的数据对比,满足则继续,如果不相等则调到serial取出Serial的值总和
                if (PLC.Instance.XNet_Comm.DeviceInfo.serial.ToString() != Encoding.Default.GetString(dataGet).Substring(0, status))//SerierNo和值总和，进入子头文件，不满足条件
                {
                    Array.Clear(dataGet, 0, 20);
                    status = GetPrivateProfileString("Serial", "SerialNum", null, dataGet, dataGet.GetUpperBound(0), iniPath);//取出头文件的值无‘SerialNo’，取’SerialNum‘
                    // An empty or non-numeric SerialNum makes ToUInt32 throw, and the catch below
                    // reports it as a read failure.
                    uint serialCount = Convert.ToUInt32(Encoding.Default.GetString(dataGet).Substring(0, status));//serialCount数量‘Count’
                    // Each miss resets serialSection to "", so a full scan with no match ends
                    // empty. With a count of 0 the loop never runs, and the directly built name is
                    // kept.
                    for (uint i = 1; i <= serialCount; i++)//循环匹配
                    {
                        serialSection = "Serial" + i.ToString();
                        Array.Clear(dataGet, 0, 20);
                        status = GetPrivateProfileString(serialSection, "SerialNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//进入条件成立
                        if (PLC.Instance.XNet_Comm.DeviceInfo.serial.ToString() == Encoding.Default.GetString(dataGet).Substring(0, status))
                        {
                            break;
                        }
                        serialSection = "";
                    }
                }
                // Returning here also skips the support.ini stage, so ShowEthConfig and the IP row
                // stay as they were.
                if (serialSection == "")
                {
                    label_series.Text = "unknown model";
                    label_type.Text = "unknown model";
                    return;
                }
                int status_s = GetPrivateProfileString(serialSection, "Name", null, dataGet, dataGet.GetUpperBound(0), iniPath);
                string str = Encoding.Default.GetString(dataGet);
                label_series.Text = str.Substring(0, status_s);//series
                // Example: series Name "S3" with model 432 gives section "S3_432", which is
                // accepted when its ModelNo reads "432".
                string modelSection = str.Substring(0, status_s) + "_" + PLC.Instance.XNet_Comm.DeviceInfo.model.ToString(); //寻找机型S3_432
                Array.Clear(dataGet, 0, 20);
                status = GetPrivateProfileString(modelSection, "ModelNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//读取Serial.ini中机型头文件中的‘ModelNo’
                if (PLC.Instance.XNet_Comm.DeviceInfo.model.ToString() != Encoding.Default.GetString(dataGet).Substring(0, status))//比较这个子头文件的值总和
                {
                    Array.Clear(dataGet, 0, 20);
                    // ModelNum is read from the matched serial section, not from [Serial]. A
                    // missing value throws as above.
                    status = GetPrivateProfileString(serialSection, "ModelNum", null, dataGet, dataGet.GetUpperBound(0), iniPath);//get ModelNum
                    uint modelCount = Convert.ToUInt32(Encoding.Default.GetString(dataGet).Substring(0, status));
                    for (uint i = 1; i <= modelCount; i++)
                    {
                        modelSection = str.Substring(0, status_s) + "_" + i.ToString();
                        Array.Clear(dataGet, 0, 20);
                        status = GetPrivateProfileString(modelSection, "ModelNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//遍历机型，进入条件匹配
                        if (PLC.Instance.XNet_Comm.DeviceInfo.model.ToString() == Encoding.Default.GetString(dataGet).Substring(0, status))
                        {
                            break;
                        }
                        modelSection = "";
                    }
                }
                Array.Clear(dataGet, 0, 20);
                status = GetPrivateProfileString(modelSection, "Name", null, dataGet, dataGet.GetUpperBound(0), iniPath);
                // A zero count means no Name was found for the model section. That covers an
                // unmatched model, where modelSection is empty.
                if (status != 0)
                {
                    label_type.Text = Encoding.Default.GetString(dataGet).Substring(0, status);//type
                }
                else
                {
                    label_type.Text = "unknown model";
                }
            }
            catch
            {
                // Every stage-one failure, including a parse error or a missing file, becomes the
                // same generic exception for ShowInfo to catch.
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            #endregion
            #region
            // series depends on label_series having been set above.
            try
            {
                // parts is reassigned for every line. Reading parts[1] below throws, and is
                // reported as a read failure, unless the line kept had a '('.
                string[] parts = new string[1];
                string series = label_series.Text;
                StringBuilder path = new StringBuilder(260);
                SHGetSpecialFolderPath(IntPtr.Zero, path, CSIDL_COMMON_DOCUMENTS, false);
                string iniPath = path + "\\PELTARO\\XNET\\support.ini";//独立出ini去，修复bug
                // A missing support.ini throws here and ends in the same read failure.
                string[] lines = File.ReadAllLines(iniPath);//iniPath为添加支持的路径
                //读出 Ethernet:
                foreach (string line in lines)
                {
                    // Tabs and spaces are removed and a '*' is inserted before each '(' so the
                    // split separates the key from its bracketed list. "Ethernet: (XC3, XD5)"
                    // gives {"Ethernet:", "(XC3,XD5)"}.
                    parts = line.Replace("	", "").Replace(" ", "").Replace("(", "*(").Split('*');//兼容\t
                    if (parts[0] == "Ethernet:")
                    {
                        #region 判断是否修改配置
                        if (parts[1].Contains("INC_S:"))//补充包含 INC_S:
                        {
                            // Skips the 7 characters of "(INC_S:" and drops the last character.
                            // "(INC_S:A,B)" gives "A,B".
                            string incList = parts[1].Substring(7, parts[1].Length - 8);//加括号,获取(XC4-16M2CT,XCTE-16XM2CT)
                            string[] INC_S = incList.Split(',');
                            for (int i = 0; i < INC_S.Length; i++)
                            {
                                // For each included name, the first line from the top that
                                // contains it is appended raw to parts[1]. The search stops at the
                                // first line containing "SUPPORT".
                                foreach (string other in lines)
                                {
                                    if (other.Contains("SUPPORT"))
                                    {
                                        break;
                                    }
                                    if (other.Contains(INC_S[i]))
                                    {
                                        parts[1] = parts[1] + other;
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion 
                        // Only the first "Ethernet:" line is used.
                        break;
                    }
                }
                // Tokens are split on ',', '=', ';' and the list's brackets. The series must equal one
                // of them exactly, case included.
                string[] tokens = parts[1].Split(new char[] { ',', '=', ';', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);//兼容PLC README.txt
                for (int i = 0; i < tokens.Length; i++)
                {
                    if (tokens[i].Equals(series))
                    {
                        // On a match the IP row is left as ShowInfo set it.
                        PLC.Instance.ShowEthConfig = true;
                        return;
                    }
                }
                // When the series is not in the list, the IP text is cleared and its caption
                // hidden. ShowEthConfig is set false for the rest of the program to read.
                label_ip.Text = "";
                label14.Visible = false;
                PLC.Instance.ShowEthConfig = false;
            }
            catch
            {
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            #endregion
        }

        /// <summary>
        /// Same lookup as XN_Get_SeriesType, using serial and model from
        /// ModbusMethod_fun.DeviceInfo.
        /// </summary>
        private void XM_Get_SeriesType()
        {
            #region 读取系列和机型
            // The only difference from XN_Get_SeriesType is the source of the serial and model
            // numbers. The ini sections, keys, fallbacks and failure handling are the same.
            try
            {
                //获取公共文档路径
                StringBuilder path = new StringBuilder(260);
                SHGetSpecialFolderPath(IntPtr.Zero, path, CSIDL_COMMON_DOCUMENTS, false);
                //定义ini路径
                string iniPath = path + "\\PELTARO\\XNET\\Serial.ini";
                string serialSection = "Serial" + PLC.Instance.ModbusMethod_fun.DeviceInfo.serial.ToString(); //先查串口再判断机型，定义头文件，锁定Serial.ini
                //开始后面操作
                byte[] dataGet = new byte[20];
                int status = GetPrivateProfileString(serialSection, "SerialNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//获取‘SerilNo’的值，保存到dataGet中
                                                                                                                                  //判断dataGet和计算机读出的数据对比,满足则继续,如果不相等则调到serial取出Serial的值总和
                if (PLC.Instance.ModbusMethod_fun.DeviceInfo.serial.ToString() != Encoding.Default.GetString(dataGet).Substring(0, status))//SerierNo和值总和，进入子头文件，不满足条件
                {
                    Array.Clear(dataGet, 0, 20);
                    // As in the XNet lookup, a missing or non-numeric SerialNum throws and ends in
                    // the generic read failure below.
                    status = GetPrivateProfileString("Serial", "SerialNum", null, dataGet, dataGet.GetUpperBound(0), iniPath);//取出头文件的值无‘SerialNo’，取’SerialNum‘
                    uint serialCount = Convert.ToUInt32(Encoding.Default.GetString(dataGet).Substring(0, status));//serialCount数量‘Count’
                    for (uint i = 1; i <= serialCount; i++)//循环匹配
                    {
                        serialSection = "Serial" + i.ToString();
                        Array.Clear(dataGet, 0, 20);
                        status = GetPrivateProfileString(serialSection, "SerialNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//进入条件成立
                        if (PLC.Instance.ModbusMethod_fun.DeviceInfo.serial.ToString() == Encoding.Default.GetString(dataGet).Substring(0, status))
                        {
                            break;
                        }
                        serialSection = "";
                    }
                }
                // An unmatched serial returns before the support.ini check, leaving ShowEthConfig
                // unchanged.
                if (serialSection == "")
                {
                    label_series.Text = "unknown model";
                    label_type.Text = "unknown model";
                    return;
                }
                int status_s = GetPrivateProfileString(serialSection, "Name", null, dataGet, dataGet.GetUpperBound(0), iniPath);
                string str = Encoding.Default.GetString(dataGet);
                label_series.Text = str.Substring(0, status_s);//series
                string modelSection = str.Substring(0, status_s) + "_" + PLC.Instance.ModbusMethod_fun.DeviceInfo.model.ToString(); //寻找机型S3_432
                Array.Clear(dataGet, 0, 20);
                status = GetPrivateProfileString(modelSection, "ModelNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//读取Serial.ini中机型头文件中的‘ModelNo’
                if (PLC.Instance.ModbusMethod_fun.DeviceInfo.model.ToString() != Encoding.Default.GetString(dataGet).Substring(0, status))//比较这个子头文件的值总和
                {
                    Array.Clear(dataGet, 0, 20);
                    status = GetPrivateProfileString(serialSection, "ModelNum", null, dataGet, dataGet.GetUpperBound(0), iniPath);//get ModelNum
                    uint modelCount = Convert.ToUInt32(Encoding.Default.GetString(dataGet).Substring(0, status));
                    for (uint i = 1; i <= modelCount; i++)
                    {
                        modelSection = str.Substring(0, status_s) + "_" + i.ToString();
                        Array.Clear(dataGet, 0, 20);
                        status = GetPrivateProfileString(modelSection, "ModelNo", null, dataGet, dataGet.GetUpperBound(0), iniPath);//遍历机型，进入条件匹配
                        if (PLC.Instance.ModbusMethod_fun.DeviceInfo.model.ToString() == Encoding.Default.GetString(dataGet).Substring(0, status))
                        {
                            break;
                        }
                        modelSection = "";
                    }

                }
                Array.Clear(dataGet, 0, 20);
                // An empty modelSection left by a failed scan gives no Name, so the type shows
                // "unknown model".
                status = GetPrivateProfileString(modelSection, "Name", null, dataGet, dataGet.GetUpperBound(0), iniPath);
                if (status != 0)
                {
                    label_type.Text = Encoding.Default.GetString(dataGet).Substring(0, status);//type
                }
                else
                {
                    label_type.Text = "unknown model";
                }
            }
            catch
            {
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            #endregion
            #region
            // Same Ethernet support check as XN_Get_SeriesType. It reads label_series, so it
            // depends on the lookup above having set it.
            try
            {
                string[] parts = new string[1];
                string series = label_series.Text;
                StringBuilder path = new StringBuilder(260);
                SHGetSpecialFolderPath(IntPtr.Zero, path, CSIDL_COMMON_DOCUMENTS, false);
                string iniPath = path + "\\PELTARO\\XNET\\support.ini";
                string[] lines = File.ReadAllLines(iniPath);//iniPath为添加支持的路径
                //读出 Ethernet:
                foreach (string line in lines)
                {
                    parts = line.Replace("	", "").Replace(" ", "").Replace("(", "*(").Split('*');//兼容\t
                    if (parts[0] == "Ethernet:")
                    {
                        #region 判断是否修改配置
                        if (parts[1].Contains("INC_S:"))//补充包含 INC_S:
                        {
                            string incList = parts[1].Substring(7, parts[1].Length - 8);//加括号,获取(XC4-16M2CT,XCTE-16XM2CT)
                            string[] INC_S = incList.Split(',');
                            for (int i = 0; i < INC_S.Length; i++)
                            {
                                foreach (string other in lines)
                                {
                                    if (other.Contains("SUPPORT"))
                                    {
                                        break;
                                    }
                                    if (other.Contains(INC_S[i]))
                                    {
                                        parts[1] = parts[1] + other;
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion
                        break;
                    }
                }
                // Tokens are split on ',', '=', ';' and both brackets. The series must equal one
                // of them exactly.
                string[] tokens = parts[1].Split(new char[] { ',', '=', ';', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);//兼容PLC README.txt
                for (int i = 0; i < tokens.Length; i++)
                {
                    if (tokens[i].Equals(series))
                    {
                        PLC.Instance.ShowEthConfig = true;
                        return;
                    }
                }
                // Unsupported series: the IP row is blanked and hidden, and ShowEthConfig is
                // cleared.
                label_ip.Text = "";
                label14.Visible = false;
                PLC.Instance.ShowEthConfig = false;
            }
            catch
            {
                throw (new Exception(Language.GetString("读取失败。", "Read failure.")));
            }
            #endregion
        }
        /// <summary>
        /// Flag 0 fills the form without showing any dialog, even when the read fails.
        /// </summary>
        private void InfoForm_Load(object sender, EventArgs e)
        {
            ShowInfo(0);
        }

        private void buttonRevamp_Click(object sender, EventArgs e)
        {
            // Only enables editing. Nothing is sent until Write is clicked, and the next read or
            // write disables the box again.
            textBoxName.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The box is disabled before validation, so an alias that is too long must be edited
            // again through Revamp.
            textBoxName.Enabled = false;
            byte[] nameData = new byte[40];
            // The limit counts UTF-16 characters. Ten characters take at most 30 UTF-8 bytes (3
            // each), so the copy into the 40-byte buffer always fits.
            if (textBoxName.Text.Length > 10)
            {
                MessageBox.Show(Language.GetString("别名长度不得大于10位", "The alias must contain a maximum of 10 characters"));
            }
            else
            {
                byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(textBoxName.Text);//特殊情况使用UTF-8兼容
                // The unused tail of nameData stays zero, so a shorter alias fully overwrites a
                // longer one in the 20 registers.
                Array.Copy(nameBytes, 0, nameData, 0, nameBytes.Length);
                try
                {
                    // This branch keys on XMCom, while ShowInfo keys on XNetUsb. Any other
                    // protocol value reads through Modbus but writes through XNet.
                    if (PLC.Instance.ProtocolType == I_Mdls.E_ProtocolType.XMCom)
                    {
                        if (PLC.Instance.Modbus_XComm.XNS_MB_WriteMultiRegister(PLC.Instance.ConnectTargetVal, 0xe790, 20, nameData) != 0)
                        {
                            throw (new Exception(Language.GetString("信息写入失败。", "Message write failure.")));
                        }
                    }
                    else
                    {
                        ushort[] nameRegs = new ushort[20];
                        for (int i = 0; i < 20; i++)
                        {
                            // Bytes are packed low byte first to match how XN_Get_Name unpacks
                            // them. "AB" gives register 0x4241.
                            nameRegs[i] = (ushort)(nameData[(i * 2)] + (nameData[i * 2 + 1] << 8));
                        }
                        try
                        {
                            //写入名字
                            PLC.Instance.XNet_Comm.WriteRegs(XNetRegs.OX, 720, nameRegs);
                        }
                        catch
                        {
                            // The rewrapped message is discarded by the outer catch, which shows
                            // its own failure text.
                            throw (new Exception(Language.GetString("信息写入失败。", "Message write failure.")));
                        }
                    }
                    // Reached only when the write raised no exception, so success and failure
                    // messages never both appear.
                    MessageBox.Show(Language.GetString("写入成功。", "Success."));
                }
                catch
                {
                    MessageBox.Show(Language.GetString("信息写入失败。", "Message write failure."));
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Both texts are built and Language.GetString chooses one, along with the dialog
            // title.
            string zh_CN = "";
            zh_CN += "使用说明：\r\n";
            zh_CN += "1、别名可以修改写入，最多40个字母。\r\n\r\n";
            zh_CN += "读取/写入失败：\r\n";
            zh_CN += "一般是因为连接断开，退出至软件主界面，重启服务后再连接PLC，或者关闭软件重新打开。";
            string en = "";
            en += "Directions:\r\n\r\n";
            en += "1、Aliases can be modified to write up to 40 letters.\r\n\r\n";
            en += "Failure to read/write:\r\n";
            en += "Generally, because the connection is disconnected, exit to the main interface of the software, restart the service and then connect to PLC, or close the software and open it again.";
            MessageBox.Show(Language.GetString(zh_CN, en), Language.GetString("帮助", "help"));
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call. Base Form
            // disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label_series = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_firmware = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_software = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_ip = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonRevamp = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(81, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "系列：";
            // 
            // label_series
            // 
            this.label_series.AutoSize = true;
            this.label_series.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_series.Location = new System.Drawing.Point(185, 67);
            this.label_series.Name = "label_series";
            this.label_series.Size = new System.Drawing.Size(28, 14);
            this.label_series.TabIndex = 1;
            this.label_series.Text = "...";
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_type.Location = new System.Drawing.Point(185, 96);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(28, 14);
            this.label_type.TabIndex = 3;
            this.label_type.Text = "...";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(81, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "机型：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(81, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "别名：";
            // 
            // label_firmware
            // 
            this.label_firmware.AutoSize = true;
            this.label_firmware.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_firmware.Location = new System.Drawing.Point(185, 159);
            this.label_firmware.Name = "label_firmware";
            this.label_firmware.Size = new System.Drawing.Size(28, 14);
            this.label_firmware.TabIndex = 7;
            this.label_firmware.Text = "...";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(81, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "固件版本：";
            // 
            // label_software
            // 
            this.label_software.AutoSize = true;
            this.label_software.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_software.Location = new System.Drawing.Point(185, 192);
            this.label_software.Name = "label_software";
            this.label_software.Size = new System.Drawing.Size(28, 14);
            this.label_software.TabIndex = 9;
            this.label_software.Text = "...";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(81, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "软件版本：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(81, 225);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 14);
            this.label12.TabIndex = 10;
            this.label12.Text = "设备ID：";
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ip.Location = new System.Drawing.Point(185, 256);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(28, 14);
            this.label_ip.TabIndex = 13;
            this.label_ip.Text = "...";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(81, 256);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 14);
            this.label14.TabIndex = 12;
            this.label14.Text = "设备IP：";
            // 
            // buttonRevamp
            // 
            this.buttonRevamp.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonRevamp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRevamp.Location = new System.Drawing.Point(324, 123);
            this.buttonRevamp.Name = "buttonRevamp";
            this.buttonRevamp.Size = new System.Drawing.Size(75, 23);
            this.buttonRevamp.TabIndex = 14;
            this.buttonRevamp.Text = "修改";
            this.buttonRevamp.UseVisualStyleBackColor = true;
            this.buttonRevamp.Click += new System.EventHandler(this.buttonRevamp_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBoxName.Enabled = false;
            this.textBoxName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxName.Location = new System.Drawing.Point(187, 124);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(129, 21);
            this.textBoxName.TabIndex = 15;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(309, 315);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "读取";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(417, 315);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "写入";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHelp.Location = new System.Drawing.Point(480, -3);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(42, 23);
            this.buttonHelp.TabIndex = 19;
            this.buttonHelp.Text = "帮助";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // textBox_id
            // 
            this.textBox_id.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_id.Font = new System.Drawing.Font("宋体", 10.5F);
            this.textBox_id.Location = new System.Drawing.Point(188, 225);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(232, 16);
            this.textBox_id.TabIndex = 20;
            this.textBox_id.Text = "...";
            // 
            // InfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(519, 367);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonRevamp);
            this.Controls.Add(this.label_ip);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label_software);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label_firmware);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_series);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InfoForm";
            this.Text = "PLCConfigInfoForm";
            this.Load += new System.EventHandler(this.InfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
