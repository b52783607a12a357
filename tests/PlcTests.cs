/*
 * xUnit tests for the PLC module: startup culture, loading serial settings from ConfigInfo.xml,
 * the link window, the settings tabs, and the device information and alias fields. They mostly act
 * through PLC.Instance and the controls found by name. Tests that edit ConfigInfo.xml or
 * support.ini read the text first and write it back in a finally block, so later tests load the
 * original files.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using I_Mdls;
using Xunit;

namespace Tests
{
    public class PlcTests : IDisposable
    {
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Trailing NUL characters are trimmed, so a field padded with '\0' compares equal to its
        /// plain text.
        /// </summary>
        static string Info(Control config, string name)
        {
            return Ui.Find<Control>(config, name).Text.TrimEnd('\0');
        }

        static void Click(Control parent, string name)
        {
            Ui.Find<Button>(parent, name).PerformClick();
        }

        [Theory]
        [InlineData("en-US", "en")]
        [InlineData("de-DE", "zh-CN")]
        public void Start_ShowsMainWindowWithModuleButton(string systemCulture, string uiCulture)
        {
            // The system culture is set before Main runs. The cases expect en-US to give an
            // English UI and de-DE to fall back to zh-CN, with PLC.Instance.IsEnglish following
            // the UI culture.
            Ui.Culture(systemCulture);
            // Program.Main is non-public. It is found by reflection on the assembly that holds
            // PulseConfigGuide.IUIConfig and invoked with no arguments.
            MethodInfo main = typeof(PulseConfigGuide.IUIConfig).Assembly.GetType("PulseConfigGuide.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Button button = null;
            Ui.Run(() => main.Invoke(null, null), window =>
            {
                button = Ui.Find<Button>(window, "buttonPLC");
                // The button is kept for the assertions below, and the main window is closed once
                // the button is found.
                window.Close();
            });
            Assert.Equal("PLC", button.Text);
            Assert.NotNull(button.Image);
            Assert.Equal(uiCulture, System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal(uiCulture == "en", PLC.PLC.Instance.IsEnglish);
        }

        [Fact]
        public void Load_ReadsSerialSettingsFromConfigInfo()
        {
            SerialPort port = Ui.Module().Modbus_Comm.SPortParam;
            // The four values are compared as one array, so a mismatch reports all of them
            // together.
            Assert.Equal(new object[] { 9600, 8, StopBits.One, Parity.None }, new object[] { port.BaudRate, port.DataBits, port.StopBits, port.Parity });
        }

        [Fact]
        public void Load_BadNode_GivesMessageAndDefaults()
        {
            string file = Path.Combine(Ui.BaseDir, "ConfigInfo.xml");
            string saved = File.ReadAllText(file);
            try
            {
                // A non-numeric baud value makes loading fail. One English message appears, and
                // all four settings take the fallback values, not only the baud rate.
                File.WriteAllText(file, saved.Replace("<Baud>9600</Baud>", "<Baud>fast</Baud>"));
                PLC.PLC module = null;
                var messages = Ui.Run(() => module = Ui.Module());
                Assert.Equal(new[] { "Example Load configuration parameter information!" }, messages);
                SerialPort port = module.Modbus_Comm.SPortParam;
                Assert.Equal(new object[] { 19200, 8, StopBits.One, Parity.Even }, new object[] { port.BaudRate, port.DataBits, port.StopBits, port.Parity });
            }
            finally
            {
                // This runs even when an assertion fails, so later tests load 9600 baud again.
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void Button_ConnectsPortsHidesMainAndShowsLinkWindow()
        {
            PLC.PLC module = Ui.Module();
            // Once the device is set up, button_Click hides the main window, opens the link window
            // and connects both communication objects.
            Ui.Device();
            module.button_Click(null, EventArgs.Empty);
            Assert.False(module.MainFormInstance.Visible);
            Assert.True(Ui.Open<PLC.PLCLinkForm>().Visible);
            // Both links must be live: the XNet device info gives its serial number, and a
            // holding-register read returns 0.
            Assert.Equal(17, module.XNet_Comm.DeviceInfo.serial);
            byte[] data = null;
            Assert.Equal(0, module.Modbus_XComm.XNS_MB_ReadHoldingRegister(module.ConnectTargetVal, 0x7016, 1, ref data));
        }

        [Fact]
        public void LinkWindow_ConnectOpensSettingsOnChosenLink()
        {
            PLC.PLCConfigForm config = Ui.Connect(E_ProtocolType.XNET);
            Assert.Equal(E_ProtocolType.XNET, PLC.PLC.Instance.ProtocolType);
            Assert.True(config.Visible);
            // The link window closed itself after handing over, so no open one is found.
            Assert.Null(Ui.Open<PLC.PLCLinkForm>());
        }

        [Fact]
        public void LinkWindow_ServerNotRunning_SaysSoStaysAndClosingShowsMain()
        {
            PLC.PLC module = Ui.Module();
            // XNET_PLC points at a file that does not exist. The test expects the server check in
            // the link window to fail because of it.
            Environment.SetEnvironmentVariable("XNET_PLC", Path.Combine(Ui.BaseDir, "no-such.plc"));
            module.button_Click(null, EventArgs.Empty);
            PLC.PLCLinkForm link = Ui.Open<PLC.PLCLinkForm>();
            var messages = Ui.Run(() => Click(link, "buttonConnect"));
            Assert.Equal(new[] { "The XNet server is not running. Start it first." }, messages);
            // The same link window stays open and no settings window appears.
            Assert.Same(link, Ui.Open<PLC.PLCLinkForm>());
            Assert.Null(Ui.Open<PLC.PLCConfigForm>());
            // No XNet connection was made, so reading DeviceInfo throws.
            Assert.Throws<InvalidOperationException>(() => module.XNet_Comm.DeviceInfo);
            link.Close();
            // Closing without connecting brings the main window back.
            Assert.True(module.MainFormInstance.Visible);
        }

        [Fact]
        public void Settings_PagesOnTabs_CloseReleasesLinkAndShowsMain()
        {
            PLC.PLCConfigForm config = Ui.Connect(E_ProtocolType.XNET);
            TabControl tabs = Ui.Find<TabControl>(config, "tabControl1");
            // Each page is a form placed in its own tab and checked after that tab is selected.
            // The first tab holds an InfoForm.
            Assert.Single(tabs.TabPages[0].Controls.OfType<PLC.InfoForm>());
            tabs.SelectedIndex = 1;
            // The serial page's label shows the baud rate loaded from ConfigInfo.xml.
            Assert.Contains("Baud rate: 9600", tabs.TabPages[1].Controls.OfType<PLC.ComConfigForm>().Single().Controls[0].Text);
            tabs.SelectedIndex = 2;
            Assert.Equal("Link in use: XNET", tabs.TabPages[2].Controls.OfType<PLC.RouteConfigForm>().Single().Controls[0].Text);
            tabs.SelectedIndex = 3;
            Assert.Single(tabs.TabPages[3].Controls.OfType<PLC.EthConfigForm>());
            // The tab titles come in this order, with the Ethernet tab last.
            Assert.Equal(new[] { "Info", "Serial", "Route", "Ethernet" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));

            // Closing the settings shows the main window and releases the link.
            config.Close();
            Assert.True(PLC.PLC.Instance.MainFormInstance.Visible);
            byte[] data = null;
            // The same register read that returned 0 while connected now gives a nonzero result.
            Assert.NotEqual(0, PLC.PLC.Instance.Modbus_XComm.XNS_MB_ReadHoldingRegister(PLC.PLC.Instance.ConnectTargetVal, 0x7016, 1, ref data));
        }

        [Fact]
        public void Settings_SeriesWithoutEthernet_HidesEthTab()
        {
            // With these device answers, the model shown lacks Ethernet. The IP field stays empty
            // and the Ethernet tab is removed, leaving three.
            PLC.PLCConfigForm config = Ui.Connect(E_ProtocolType.XNetUsb, "serial 9", "model 14");
            Assert.Equal("XC3-14R-E", Info(config, "label_type"));
            Assert.Equal("", Info(config, "label_ip"));
            Assert.Equal(3, Ui.Find<TabControl>(config, "tabControl1").TabPages.Count);
        }

        [Theory]
        [InlineData(E_ProtocolType.XNetUsb)]
        [InlineData(E_ProtocolType.XNET)]
        public void Settings_PlainEthernetLineFollowedByOthers_ShowsEthTab(E_ProtocolType link)
        {
            string file = Path.Combine(Ui.BaseDir, "PELTARO", "XNET", "support.ini");
            string saved = File.ReadAllText(file);
            try
            {
                // support.ini is rewritten so that the Ethernet line lists two series and another
                // line follows it. Both links must still show the IP and four tabs.
                File.WriteAllLines(file, new[] { "SUPPORT", "Ethernet:(XD5,XC3)", "Serial:(XC3)" });
                PLC.PLCConfigForm config = Ui.Connect(link);
                // The IP is the device's reported address, shown because the series is listed on
                // the Ethernet line.
                Assert.Equal("192.168.1.20", Info(config, "label_ip"));
                Assert.Equal(4, Ui.Find<TabControl>(config, "tabControl1").TabPages.Count);
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Theory]
        [InlineData(E_ProtocolType.XNetUsb)]
        [InlineData(E_ProtocolType.XNET)]
        public void InfoPage_ShowsDeviceValuesAndReadReports(E_ProtocolType link)
        {
            PLC.PLCConfigForm config = Ui.Connect(link);
            // Seven fields, in a fixed order, are compared with the device's default answers on
            // both links.
            Assert.Equal(
                new[] { "192.168.1.20", "XD5", "XD5-48T-E", "Line-1", "V3.4.2(2024-05-17)", "V3.7  And above version", "005-012-007-01AB-0042" },
                new[] { "label_ip", "label_series", "label_type", "textBoxName", "label_firmware", "label_software", "textBox_id" }.Select(name => Info(config, name)));
            // button1 rereads the device. It reports success once while connected.
            Assert.Equal(new[] { "Success." }, Ui.Run(() => Click(config, "button1")));
            PLC.PLC.Instance.XNet_Comm.CloseConnectServer();
            PLC.PLC.Instance.Modbus_XComm.CloseConnectServer();
            // After both communication objects close their server connection, the same reread
            // reports failure once.
            Assert.Equal(new[] { "Read failure." }, Ui.Run(() => Click(config, "button1")));
        }

        [Theory]
        [InlineData(E_ProtocolType.XNetUsb, "CONFIG 8 0 0 0 0 0", "label_ip", "192.168.1.30")]
        [InlineData(E_ProtocolType.XNetUsb, "serial 99", "label_series", "unknown model")]
        [InlineData(E_ProtocolType.XNetUsb, "model 7", "label_type", "unknown model")]
        [InlineData(E_ProtocolType.XNetUsb, "D 22 0x1D00", "textBox_id", "")]
        [InlineData(E_ProtocolType.Serial, "CONFIG 8 0 0 0 0 0", "label_ip", "192.168.1.30")]
        [InlineData(E_ProtocolType.Serial, "D 22 0x1D00", "textBox_id", "")]
        public void InfoPage_Rules(E_ProtocolType link, string device, string field, string expected)
        {
            // Each case changes one device answer and checks one field on the chosen link: a
            // different IP, an unknown series or model, or an ID answer that leaves the ID box
            // empty.
            Assert.Equal(expected, Info(Ui.Connect(link, device), field));
        }

        [Theory]
        [InlineData(E_ProtocolType.XNetUsb)]
        [InlineData(E_ProtocolType.XMCom)]
        [InlineData(E_ProtocolType.Ethernet)]
        public void Alias_RevampThenWriteStoresIt(E_ProtocolType link)
        {
            PLC.PLCConfigForm config = Ui.Connect(link);
            TextBox name = Ui.Find<TextBox>(config, "textBoxName");
            // buttonRevamp enables the alias box for editing.
            Click(config, "buttonRevamp");
            Assert.True(name.Enabled);
            name.Text = "Cell-7";
            // button2 writes the alias, reports success and disables the box again.
            Assert.Equal(new[] { "Success." }, Ui.Run(() => Click(config, "button2")));
            Assert.False(name.Enabled);
            Ui.Run(() => Click(config, "button1"));
            // The reread shows the new alias, so the device stored it. The result is the same on
            // the XNetUsb, XMCom and Ethernet links.
            Assert.Equal("Cell-7", Info(config, "textBoxName"));
        }

        [Fact]
        public void Alias_OverTenCharacters_Refused()
        {
            PLC.PLCConfigForm config = Ui.Connect(E_ProtocolType.XNetUsb);
            Click(config, "buttonRevamp");
            Ui.Find<TextBox>(config, "textBoxName").Text = "Cell-7-east";
            // The alias "Cell-7-east" has 11 characters, one over the limit, and is refused with a
            // message.
            Assert.Equal(new[] { "The alias must contain a maximum of 10 characters" }, Ui.Run(() => Click(config, "button2")));
            Ui.Run(() => Click(config, "button1"));
            // The reread still shows the old alias, so nothing was written.
            Assert.Equal("Line-1", Info(config, "textBoxName"));
        }

        [Theory]
        [InlineData("en", "Directions:")]
        [InlineData("zh-CN", "使用说明：")]
        public void Help_InTheUiLanguage(string culture, string start)
        {
            // The UI culture passed when loading the module decides the language of the help text.
            PLC.PLC module = Ui.Module(culture);
            Ui.Device();
            module.button_Click(null, EventArgs.Empty);
            Click(Ui.Open<PLC.PLCLinkForm>(), "buttonConnect");
            var messages = Ui.Run(() => Click(Ui.Open<PLC.PLCConfigForm>(), "buttonHelp"));
            // Help appears as exactly one message, which begins with the heading in that language.
            Assert.StartsWith(start, messages.Single());
        }
    }
}
