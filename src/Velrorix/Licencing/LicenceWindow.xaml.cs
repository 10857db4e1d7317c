/*
 * Shows licence state in a window: on load it displays the value from
 * LicenseGate.GetLicenseStatus, plus a validation message when storage is used; activation
 * validates the typed key and, on success, saves it and reruns that check.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velrorix.Licencing
{
	public sealed partial class LicenceWindow : Window
	{
		public LicenceWindow()
		{
			InitializeComponent();
		}

		public void CheckLicence()
		{
			var identifier = LicenseGate.GetLicenseStatus();
			if (LicenseGate.UsesStorage())
			{
				string checkResult;
				// Only the message is shown; the boolean result of validating the status value is
				// ignored here.
				LicenseGate.ValidateKey(identifier, out checkResult);
				StatusText.Dispatcher.Invoke(new Action(() => StatusText.Text = checkResult));
			}
			IdentifierBox.Dispatcher.Invoke(new Action(() => IdentifierBox.Text = identifier));
		}

		private void LicenceWindow_Loaded(object sender, RoutedEventArgs e)
		{
			CheckLicence();
		}

		public void ActivateButton_Click(object sender, RoutedEventArgs e)
		{
			// The key is upper-cased before validation, so the upper-cased form is also what gets
			// saved.
			var licence = LicenceKeyBox.Text.ToUpper();
			string message;
			var valid = LicenseGate.ValidateKey(licence, out message);
			StatusText.Dispatcher.Invoke(new Action(() => StatusText.Text = message));
			if (valid)
			{
				LicenseGate.SaveStoredKey(licence);
				CheckLicence();
			}
		}
	}
}
