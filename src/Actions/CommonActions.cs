// Actions shared by every chip window: chip family check, hex file dialog, auto-increment choice.
using System;
using System.Windows.Forms;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;

namespace Pridevex.ZWave.Programmer.Actions
{
	/// <summary>
	/// Action class for the members every chip window uses
	/// </summary>
	public class CommonActions : BaseAction
	{
		#region Constructor
		public CommonActions(ControllerManager controller) : base(controller) { }
		#endregion
		#region Chip type compatibility
		/// <summary>
		/// True when the chip read from the device belongs to the family of the chip window in use
		/// (in console mode, to the family chosen on the command line).
		/// </summary>
		public bool CheckDeviceChipTypeCompatibility(IDevice device)
		{
			return device.ChipType == GetFamilyInUse();
		}

		public bool CheckDeviceChipTypeCompatibility(AutoProgDevice device)
		{
			return device.ChipType == GetFamilyInUse();
		}

		/// <summary>
		/// The chip family of the window in use; Unknown (0) when no chip window is in use, which no
		/// detected chip matches.
		/// </summary>
		private byte GetFamilyInUse()
		{
			if (ControllerManager.IsConsoleMode)
				return ControllerManager.ConsoleChipType;

			if (ControllerManager.ActiveView is ZW010xForm)
				return ChipTypes.ZW010x;
			if (ControllerManager.ActiveView is ZW020xForm)
				return ChipTypes.ZW020x;
			if (ControllerManager.ActiveView is ZW030xForm)
				return ChipTypes.ZW030x;
			if (ControllerManager.ActiveView is ZW040xForm)
				return ChipTypes.ZW040x;
			if (ControllerManager.ActiveView is ZW050xForm)
				return ChipTypes.ZW050x;

			return ChipTypes.Unknown;
		}
		#endregion
		#region Browse file
		/// <summary>
		/// Asks for a hex file.
		/// </summary>
		/// <returns>the chosen path, or null when the dialog is cancelled</returns>
		public string BrowseFile()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Hex files (*.hex)|*.hex|All files (*.*)|*.*";
				if (dialog.ShowDialog() == DialogResult.OK)
					return dialog.FileName;
			}
			return null;
		}
		#endregion
		#region Auto increment home ID
		/// <summary>
		/// Stores the check box's state in the auto-increment setting of the window it sits on.
		/// </summary>
		public void OnAutoIncrementHomeIdCheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			Form form = checkBox.FindForm();

			if (form is ZW010xForm)
				Settings.Default.ZW010xAutoIncrementHomeId = checkBox.Checked;
			else if (form is ZW020xForm)
				Settings.Default.ZW020xAutoIncrementHomeId = checkBox.Checked;
			else if (form is ZW030xForm)
				Settings.Default.ZW030xAutoIncrementHomeId = checkBox.Checked;
			else if (form is ZW040xForm)
				Settings.Default.ZW040xAutoIncrementHomeId = checkBox.Checked;
			else if (form is ZW050xForm)
				Settings.Default.ZW050xAutoIncrementHomeId = checkBox.Checked;
		}
		#endregion
	}
}
