using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Semver;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Shell.Properties;

namespace Misazo.MeldeVan.Shell
{
    /// <summary>
    /// Tells the user the program was updated; OK stores the running version (without prerelease
    /// and metadata) as accepted, so the notice is not shown again for it.
    /// </summary>
    internal sealed class ProductChangeNotification : XtraUserControl
    {
        public ProductChangeNotification(IMeldeVanSettings settings, SemVersion semVersion)
        {
            Size = new Size(420, 140);
            var label = new LabelControl
            {
                Text = string.Format(Resources.ProductChanged, ShellApplication.AppName, semVersion),
                AutoSizeMode = LabelAutoSizeMode.None,
                Dock = DockStyle.Fill,
            };
            var ok = new SimpleButton { Text = Resources.Ok, Dock = DockStyle.Bottom };
            ok.Click += (_, _) =>
            {
                settings.AcceptedAppVersion = semVersion.WithoutPrereleaseOrMetadata().ToString();
                settings.Write();
                FindForm()?.Close();
            };
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}
