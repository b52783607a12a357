/*
 * Builds a bare main window with one 80x80 button, takes the button's name, text, image and click
 * handler from a PLC module created with the application's startup folder, then runs the message
 * loop on that window.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using PulseConfigGuide;

namespace PulseConfigGuide
{
	public interface IUIConfig
	{
		void UI_Enter();

		void UI_Leave();
	}

	/// <summary>
	/// The program's start: the main window with the PLC module's button.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			// The PLC module knows English and Chinese only.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en" ? "en" : "zh-CN");
			Form mainForm = new Form();
			mainForm.Text = "PulseConfigGuide";
			I_Mdls.IConfigModule module = new PLC.PLC(Application.StartupPath);
			module.MainFormInstance = mainForm;
			Button button = new Button();
			button.Name = module.ButtonName;
			button.Text = module.ButtonText;
			button.Image = module.ButtonImg;
			button.TextImageRelation = TextImageRelation.ImageAboveText;
			button.Size = new System.Drawing.Size(80, 80);
			// A click goes straight to the module's own handler.
			button.Click += module.button_Click;
			mainForm.Controls.Add(button);
			Application.Run(mainForm);
		}
	}
}
