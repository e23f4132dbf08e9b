/*
 * Main MDI window of the application, hosting its documents as tabs in a DevExpress tabbed view.
 * The constructor adds a hidden header button to the tab group, wires document activation and
 * floating handlers, and creates the MDI and modal-window workspaces. Once loaded, the form
 * registers itself as an application-wide message filter and removes that filter on disposal.
 * While registered, key presses in any window of the message loop are turned into the shortcut
 * events it exposes. Callers set the title and trigger the product change notice by passing server
 * info and the running version.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using Microsoft.Data.SqlClient;
using Semver;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.StartPage;
using Misazo.MeldeVan.Shell.Properties;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;

namespace Misazo.MeldeVan.Shell
{
    [Localization("7077543f-acd0-4293-8a88-e9c2bd7a4ead")]
    public partial class ShellForm : XtraForm, IMessageFilter
    {
        /// <summary>
        /// Tab-group header button, hidden until ShowUpdatesButton makes it visible; its clicks are
        /// forwarded to UpdatesButtonClick.
        /// </summary>
        private readonly CustomHeaderButton _updateButton;

        /// <summary>
        /// Win32 WM_KEYDOWN message id, matched in PreFilterMessage.
        /// </summary>
        private const int WmKeydown = 0x0100;

        public event EventHandler UpdatesButtonClick;
        /// <summary>
        /// These events start with an empty handler, so PreFilterMessage can raise them without a
        /// null check even when nothing has subscribed.
        /// </summary>
        public event Action ReloadCustomerList = () => { };

        public event Action OpenSqlProfiler = () => { };

        public event Action OpenMediatorMessaging = () => { };

        public event Action OpenGeminiConnectedTrace = () => { };

        public event Action OpenInternalSettings = () => { };

        internal MdiWorkspace MdiWorkspace { get; }

        internal WindowWorkspace ModalWindows { get; }

        public ShellForm()
        {
            InitializeComponent();

            _updateButton = new(ButtonPredefines.Glyph);
            _updateButton.Visible = false;
            _updateButton.Caption = Resources.Updates;
            _updateButton.Appearance.ForeColor = Color.FromArgb(14, 158, 218);
            _updateButton.Click += (s, e) => UpdatesButtonClick?.Invoke(s, e);

            tabbedView1.DocumentActivated += TabbedView1_DocumentActivated;
            tabbedView1.EndFloating += TabbedView1_EndFloating;

            tabbedView1.DocumentGroupProperties.CustomHeaderButtons.Add(_updateButton);
            tabbedView1.DocumentGroupProperties.ClosePageButtonShowMode = ClosePageButtonShowMode.InTabControlHeader;
            tabbedView1.AppearancePage.HeaderActive.ForeColor = Color.FromArgb(0, 103, 192);

            MdiWorkspace = new(this);
            ModalWindows = new();

            // Pairs with AddMessageFilter in OnLoad, so a disposed form stops receiving the
            // application's messages.
            Disposed += (_, _) =>
            {
                _updateButton.Dispose();
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // From here on, PreFilterMessage sees every message of the application's loop before
            // it is dispatched.
            System.Windows.Forms.Application.AddMessageFilter(this);
            IconOptions.Icon = ImageResources.meldevan;
        }

        private void TabbedView1_DocumentActivated(object sender, DocumentEventArgs e)
        {
            e.Document.Form.Icon = ImageResources.meldevan;

            // The start page document is pinned: it can be neither closed nor floated.
            if (e.Document.Form?.ActiveControl is StartPageView)
            {
                e.Document.Properties.AllowClose = DefaultBoolean.False;
                e.Document.Properties.AllowFloat = DefaultBoolean.False;
            }
        }
        private void TabbedView1_EndFloating(object sender, DocumentEventArgs e)
        {
            if (Screen.PrimaryScreen != null)
            {
                Size size = Screen.PrimaryScreen.WorkingArea.Size;
                // Leaves a 30-pixel margin on every side of the primary working area; for a
                // 1920x1040 area the floated form becomes 1860x980 at (30, 30).
                e.Document.Form.Location = new Point(30, 30);
                e.Document.Form.Size = new Size(size.Width - 60, size.Height - 60);
            }
        }

        public void SetWindowTitle(ISqlServerInfo server, SemVersion semVersion)
        {
            SqlConnectionStringBuilder sqlCsBuilder = server.GetConnectionStringBuilder();
            String strSemVersion = semVersion.ToString();
            // The title is the product name, the version, then the data source and initial catalog
            // from the server's connection string.
            Text = $"{"Gemini MeldeVan"} - {strSemVersion} {Resources.Server}: {sqlCsBuilder.DataSource} {Resources.Database}: {sqlCsBuilder.InitialCatalog}";
        }
        
        public void ShowProductChangeNotification(IMeldeVanSettings settings, SemVersion semVersion)
        {
            // The notice shows when no accepted version is stored, or when the running version,
            // with prerelease and metadata stripped, is newer. For example, running 2.1.0-beta
            // with 2.0.5 accepted compares 2.1.0 > 2.0.5 and shows it.
            if (string.IsNullOrWhiteSpace(settings.AcceptedAppVersion)
                || (semVersion
                    .WithoutPrereleaseOrMetadata()
                    .ToVersion() > new Version(settings.AcceptedAppVersion)))
            {
                var productChangeNotification = new ProductChangeNotification(settings, semVersion);
                // Borderless modal window, centered on screen and sized to the notification
                // control.
                ModalWindows.Show(productChangeNotification, info =>
                {
                    info.ControlBox = true;
                    info.Modal = true;
                    info.ClientSize = productChangeNotification.Size;
                    info.Icon = ImageResources.meldevan;
                    info.StartPosition = FormStartPosition.CenterScreen;
                    info.FormBorderStyle = FormBorderStyle.None;
                });
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WmKeydown)
            {
                // For WM_KEYDOWN, WParam carries the virtual-key code, which maps directly onto
                // Keys.
                Keys key = (Keys)(int)m.WParam;

                switch (key)
                {
                    // Modifier state is read from the keyboard at filter time rather than from the
                    // message. The letter shortcuts need both Ctrl and Alt, while F5 fires
                    // whatever modifiers are held.
                    case Keys.G when Control.ModifierKeys.HasFlag(Keys.Alt) && Control.ModifierKeys.HasFlag(Keys.Control):
                        OpenGeminiConnectedTrace();
                        break;
                    case Keys.I when Control.ModifierKeys.HasFlag(Keys.Alt) && Control.ModifierKeys.HasFlag(Keys.Control):
                        OpenInternalSettings();
                        break;
                    case Keys.S when Control.ModifierKeys.HasFlag(Keys.Alt) && Control.ModifierKeys.HasFlag(Keys.Control):
                        OpenSqlProfiler();
                        break;
                    case Keys.M when Control.ModifierKeys.HasFlag(Keys.Alt) && Control.ModifierKeys.HasFlag(Keys.Control):
                        OpenMediatorMessaging();
                        break;
                    case Keys.F5:
                        ReloadCustomerList();
                        break;
                }
            }
            // Returning false lets every key message continue to its target, so shortcuts never
            // swallow input.
            return false;
        }

        public void ShowUpdatesButton(bool visible = true)
        {
            // Returns early when the state is unchanged; otherwise BeginUpdate/EndUpdate batch the
            // header relayout into one update.
            if (this._updateButton.Visible == visible)
                return;
            documentManager1.BeginUpdate();
            this._updateButton.Visible = visible;
            documentManager1.EndUpdate();
        }
    }
}
