using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;

namespace Misazo.MeldeVan.Shell
{
    /// <summary>
    /// The window shown while the program starts: created before the licence check and sign-in,
    /// destroyed once the start checks in BeforeStart have passed.
    /// </summary>
    internal sealed class StartupScreen : XtraForm
    {
        private static StartupScreen? _instance;

        private StartupScreen(string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            ClientSize = new Size(420, 120);
            Text = ShellApplication.AppName;
            IconOptions.Icon = ImageResources.meldevan;
            Controls.Add(new LabelControl
            {
                Text = text,
                AutoSizeMode = LabelAutoSizeMode.None,
                Dock = DockStyle.Fill,
            });
        }

        /// <summary>
        /// Shows the screen; a second call while it is up does nothing.
        /// </summary>
        public static void Create(string text)
        {
            if (_instance is not null)
                return;

            _instance = new StartupScreen(text);
            _instance.Show();
            _instance.Refresh();
        }

        public static void Destroy()
        {
            _instance?.Close();
            _instance?.Dispose();
            _instance = null;
        }
    }
}
