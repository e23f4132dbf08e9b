/*
 * Checks a license with LicenseManager and keeps asking the user for a new one until a check
 * passes or the user cancels. A number-format error or an unavailable service shows an error box
 * first. A LicenseDialog then opens with the configured service and the current license. OK builds
 * a fresh license from the dialog, resets it and validates it again by a recursive call. Cancel
 * returns null.
 */
namespace Misazo.MeldeVan.Module.Views.License
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using Misazo.MeldeVan.Infrastructure.Lic;
	using Microsoft.Extensions.Logging;
	using Misazo.MeldeVan.Infrastructure.Settings;
	using Misazo.MeldeVan.Controls;

	public class LicenseValidator
	{
		#region Private Member Variables (t:1, v:2)

		private IInfrastructureSettings _infrastructureSettings;
		private ILogger _logger;
		#endregion

		public LicenseValidator(IInfrastructureSettings settings, ILogger logger)
		{
			_infrastructureSettings = settings;
			_logger = logger;
		}

		public License Validate(License license)
		{
			LicenseManager licman = new LicenseManager(license, _logger);

			bool isValidated = false;
			do
			{
				// A result not listed below shows no message box but still opens the dialog.
				var lv = licman.Validate();
				switch (lv)
				{
					case LicenseManager.ValidationResult.Validated:
						return license;
					case LicenseManager.ValidationResult.NumberFormatError:
						XtraMessageBox.Show(Infrastructure.Properties.Resources.InvalidLicenseNumber,
							Infrastructure.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					case LicenseManager.ValidationResult.NoGeminiService:
						XtraMessageBox.Show(Infrastructure.Properties.Resources.LicenseServerNotAvailable,
							Infrastructure.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}

				using (var dlg = new LicenseDialog(_infrastructureSettings.LicenseService, license))
				{
					switch (dlg.Show())
					{
						case DialogResult.OK:
							// continue jumps to the loop condition, so the same license is checked
							// again and the dialog reopens.
							if (!dlg.LicenseNumber.HasValue) //Should not happen!        
								continue;

							license = new License() { Number = dlg.LicenseNumber.Value, Service = dlg.WebAddress };
							license.Reset();

							// Each retry adds a nested call. Its result, a license or null, is
							// returned unchanged.
							return Validate(license);
						case DialogResult.Cancel:
							// Callers must handle null, which means the user gave up. Any other
							// dialog result restarts the loop.
							return null;					
					}
				}
			}
			while (!isValidated);

			return license;
		}
	}
}
