using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using PulseConfigGuide;

namespace PulseConfigGuide
{
	/// <summary>
	/// Settings screen contract with hooks for entering and leaving.
	/// </summary>
	public interface IUIConfig
	{
		void UI_Enter();

		void UI_Leave();
	}
}
