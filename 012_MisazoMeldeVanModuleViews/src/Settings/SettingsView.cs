/*
 * Builds the settings screen: a navigation bar beside a deck workspace that shows one settings
 * panel at a time. After the command's ready step, the fixed menu list is filtered by admin status
 * and read rights, then turned into expanded groups whose item links carry the menu type in their
 * Tag, and groups left with no links are hidden. A link click maps that type to a view interface,
 * which the deck reactivates if it already holds one or else gets from the command; the license
 * panel is rebuilt on every visit, and Help opens a chapter picked from the active panel. F5 on
 * key release disposes the active panel and replays the selected link, while every key-down goes
 * to the command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Lic;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;
using Misazo.MeldeVan.Module.Views.Settings.CostGroup;
using Misazo.MeldeVan.Module.Views.Settings.Company;
using Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;
using Misazo.MeldeVan.Module.Views.Settings.Diagnostics;
using Misazo.MeldeVan.Module.Views.Settings.FeeCode;
using Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;
using Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;
using Misazo.MeldeVan.Module.Views.Settings.PriceRequest;
using Misazo.MeldeVan.Module.Views.Settings.Risk;
using Misazo.MeldeVan.Module.Views.Settings.ServerConnection;
using Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;
using Misazo.MeldeVan.Module.Views.Settings.SmallProject;
using Misazo.MeldeVan.Module.Views.Settings.SqlQuery;
using Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;
using Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;
using Misazo.MeldeVan.Module.Views.Settings.UserRights;
using Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

namespace Misazo.MeldeVan.Module.Views.Settings
{
    using License = Misazo.MeldeVan.Infrastructure.Lic.License;

    [Localization("69c23d06-998a-4804-a3a5-ef8fd1c3dca2")]
    public class SettingsView : UserControlEx, ISettingsView
    {
        /// <summary>
        /// Set in the constructor and replaceable through WithCommand; menu filtering, view
        /// creation, license checks and help all go through it, so it must be set before
        /// ViewReadyAsync runs.
        /// </summary>
        private ISettingsViewCommand _command;

        /// <summary>
        /// The license panel currently in the deck, kept so the next visit can dispose it and so
        /// LicenseForm_OkPressed can read the entered number and address.
        /// </summary>
        private LicenseView _licenseForm;

        /// <summary>
        /// Order matters: ViewReadyAsync walks this list top to bottom and puts each non-category
        /// entry under the nearest category above it, so Contacts, LicenseInfo and UserRights land
        /// under Company, and Help and SqlQuery under ProjectSettings. Titles are read from
        /// Resources once, when the view is constructed. IsForm is not read in this class.
        /// </summary>
        private readonly List<SettingsMenu> _settingsMenuList = new()
        {
            new SettingsMenu { Type = SettingsMenuType.GlobalSettings, Title = Resources.GlobalMeldeVanSettings, IsCategory = true },
            new SettingsMenu { Type = SettingsMenuType.SettingsMeldeVan, Title = Resources.GeneralSettings },
            new SettingsMenu { Type = SettingsMenuType.Database, Title = Resources.DatabaseServer, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Field, Title = Resources.WorkCode, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.ActiveDirectory, Title = Resources.AzureAD },
            new SettingsMenu { Type = SettingsMenuType.UserDefinedFields, Title = Resources.UserDefinedFields, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.GdprPersonalData, Title = Resources.PersonalInformationGdpr, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.DocumentTemplates, Title = Resources.CustomReports, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Diagnostics, Title = Resources.Diagnostics, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Company, Title = Resources.Company, IsCategory = true },
            new SettingsMenu { Type = SettingsMenuType.Contact, Title = Resources.Contacts, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.LicenseView, Title = Resources.LicenseInfo, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.UserRights, Title = Resources.UserRights, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Fees, Title = Resources.Fees, IsCategory = true },
            new SettingsMenu { Type = SettingsMenuType.CostGroup, Title = Resources.CostGroups, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.FeeCode, Title = Resources.Feecodes, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.TimeRegistration, Title = Resources.TimeRegistration, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.ProjectSettings, Title = Resources.ProjectSettings, IsCategory = true },
            new SettingsMenu { Type = SettingsMenuType.AccompanyLetter, Title = Resources.AccompanyLetters, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.AdditionSetting, Title = Resources.SimpleAddition, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.SetupSmallWork, Title = Resources.SmallProject, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.PriceRequestSetting, Title = Resources.PriceRequest, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Risk, Title = Resources.Risks, IsForm = true },
            new SettingsMenu { Type = SettingsMenuType.Help, Title = Resources.Help },
            new SettingsMenu { Type = SettingsMenuType.SqlQuery, Title = Resources.SqlQuery, IsForm = true }
        };

        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the settings panels; TryActivate brings back a panel of a given view type if one
        /// is still in the deck.
        /// </summary>
        private DeckWorkspace deckWorkspace;

        private DevExpress.XtraNavBar.NavBarControl navBarControl1;

        /// <summary>
        /// Swaps the command after construction; later calls to menu filtering, view creation and
        /// help use whichever command is set at that moment.
        /// </summary>
        public void WithCommand(ISettingsViewCommand command)
        {
            _command = command;
        }

        public SettingsView(ISettingsViewCommand command)
        {
            _command = command;

            // The LinkClicked handler is attached after this call because navBarControl1 only
            // exists once InitializeComponent has created it.
            InitializeComponent();

            this.navBarControl1.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControl1_LinkClicked);
        }

        protected override async Task ViewReadyAsync()
        {
            // Awaited first so that IsAdmin and HasReadRight answer from whatever state the
            // command's ready step set up.
            await _command.ViewReadyAsync();

            SetMenuListVisibility();

            // Tracks the last category group added. An item is added only once a group exists;
            // since the list starts with a category and categories are never hidden, every visible
            // item finds a group.
            DevExpress.XtraNavBar.NavBarGroup selectedGroup = null;
            foreach (var item in this._settingsMenuList)
            {
                if (item.Visible)
                {
                    if (item.IsCategory)
                    {
                        selectedGroup = new DevExpress.XtraNavBar.NavBarGroup(item.Title) { Expanded = true };
                        this.navBarControl1.Groups.Add(selectedGroup);
                    }
                    else if (selectedGroup is not null)
                    {
                        // The menu type is stored in Tag so navBarControl1_LinkClicked can cast it
                        // back and choose a panel.
                        selectedGroup?.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItem(item.Title) { Tag = item.Type });
                    }
                }
            }

            // Hides a group whose items were all filtered out, e.g. Fees disappears when the user
            // lacks read rights for cost groups, fee codes and time registration.
            foreach (DevExpress.XtraNavBar.NavBarGroup item in this.navBarControl1.Groups)
            {
                item.Visible = item.ItemLinks.Count > 0;
            }

            // Starts with nothing selected, so the deck stays empty until the user clicks a link.
            this.navBarControl1.SelectedLink = null;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The key code is taken from the message's WParam and combined with the modifier keys
            // held at that moment.
            KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);

            switch (m.Msg)
            {
                // Key release: F5 refreshes the current panel on release rather than on press.
                case 0x101:
                    if (e.KeyCode == Keys.F5)
                    {
                        RefreshView();
                    }
                    break;
                // Key press: every key-down is forwarded to the command, F5 included.
                case 0x100:
                    _command.GlobalKeyDown(e);
                    break;
            }

            // This method never marks a key as handled itself; the result is whatever the base
            // preview returns.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Reads SelectedLink instead of the event arguments, because RefreshView calls this
        /// handler with null arguments to replay the current selection.
        /// </summary>
        private void navBarControl1_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (navBarControl1.SelectedLink?.Item.Tag != null)
            {
                SettingsMenuType type = (SettingsMenuType)navBarControl1.SelectedLink.Item.Tag;

                // Help does not replace the shown panel; it only picks a help chapter from the
                // panel that is active now, falling back to Basic.
                if (type == SettingsMenuType.Help)
                {
                    HelpChapters chapter = HelpChapters.Basic;

                    if (deckWorkspace.ActiveSmartPart is IPersonalInfoView)
                    {
                        chapter = HelpChapters.Gdpr;
                    }
                    else if (deckWorkspace.ActiveSmartPart is IUserRightView)
                    {
                        chapter = HelpChapters.Rights;
                    }
                    else if (deckWorkspace.ActiveSmartPart is UserControl control && control.Name == "DbServers")
                    {
                        chapter = HelpChapters.Database;
                    }
                    else if (deckWorkspace.ActiveSmartPart is IUserDefinedFieldView)
                    {
                        chapter = HelpChapters.UserDefined;
                    }

                    _command.ShowHelp(chapter);

                    return;
                }

                ChangeForm(type);
            }
        }

        /// <summary>
        /// Handler for the license panel's Check event. A null license number counts as invalid
        /// input and nothing is validated.
        /// </summary>
        private void LicenseForm_OkPressed(object sender, EventArgs e)
        {
            if (_licenseForm?.LicenseNumber is not null)
            {
                License lic = new License
                {
                    Number = _licenseForm.LicenseNumber.Value,
                    Service = _licenseForm.WebAddress,
                };

                // Reset is called on the new license before it is validated and again after a
                // valid result, so the object passed to SaveLicense has been reset after
                // validation.
                lic.Reset();

                // Only a Valid result is accepted; any other result shows the failure message and
                // nothing is saved.
                if (_command.GetLicenseManager(lic).Validate() == LicenseManager.ValidationResult.Valid)
                {
                    // The success message, which says the application will restart, is shown
                    // before SaveLicense is called.
                    ShowInfo(Resources.LicenseValidatedMeldeVanWillRestart, Resources.Success);
                    lic.Reset();

                    _command.SaveLicense(lic);
                }
                else
                {
                    ShowError(Resources.LicenseValidationFailed);
                }
            }
            else
            {
                ShowError(Resources.InvalidLicenseNumber);
            }
        }

        /// <summary>
        /// The active panel is disposed and the selected link is replayed. TryActivate then cannot
        /// reuse it, and a fresh instance is built through the command. With no link selected, only
        /// the dispose happens. With Help selected, nothing happens, since Help builds no panel.
        /// </summary>
        private void RefreshView()
        {
            if (navBarControl1.SelectedLink?.Item.Tag is SettingsMenuType.Help)
            {
                return;
            }

            deckWorkspace.ActiveSmartPart?.Dispose();
            // Replays the current selection; because the active panel was just disposed, ShowView
            // has to build a new one.
            navBarControl1_LinkClicked(navBarControl1, null);
        }

        private void SetMenuListVisibility()
        {
            foreach (var item in this._settingsMenuList)
            {
                // Every entry starts visible, so entries without a case below (categories, general
                // settings, database, simple addition, help) always show.
                item.Visible = true;

                switch (item.Type)
                {
                    // These four entries, like SqlQuery below, are shown only to administrators.
                    case SettingsMenuType.LicenseView:
                    case SettingsMenuType.GdprPersonalData:
                    case SettingsMenuType.ActiveDirectory:
                    case SettingsMenuType.DocumentTemplates:
                        item.Visible = _command.IsAdmin();
                        break;

                    // Each of the following entries is shown only when the user holds read rights
                    // for its own area.
                    case SettingsMenuType.UserDefinedFields:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsUserDefinedFields);
                        break;

                    case SettingsMenuType.Field:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsWorkCode);
                        break;

                    case SettingsMenuType.Contact:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.ContactsContacts);
                        break;

                    case SettingsMenuType.UserRights:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.AdminUserRights);
                        break;

                    case SettingsMenuType.CostGroup:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsCostGroups);
                        break;

                    case SettingsMenuType.FeeCode:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsFeeCodes);
                        break;

                    case SettingsMenuType.TimeRegistration:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsTimeReg);
                        break;

                    case SettingsMenuType.AccompanyLetter:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsAccompanyLetter);
                        break;

                    case SettingsMenuType.SetupSmallWork:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsSmallProject);
                        break;

                    case SettingsMenuType.Risk:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsRisks);
                        break;

                    case SettingsMenuType.Diagnostics:
                        item.Visible = true;
                        break;

                    case SettingsMenuType.PriceRequestSetting:
                        item.Visible = _command.HasReadRight(Domain.Enums.Right.SettingsPriceRequest);
                        break;

                    case SettingsMenuType.SqlQuery:
                        item.Visible = _command.IsAdmin();
                        break;
                    default:
                        break;
                }
            }
        }

        private void ChangeForm(SettingsMenuType type)
        {
            // Categories never get links and Help returns earlier, so both fall to the default
            // branch and change nothing; Contact opens the company view.
            switch (type)
            {
                case SettingsMenuType.SettingsMeldeVan:
                    ShowView<IGeneralSettingsView>();
                    break;

                case SettingsMenuType.Database:
                    ShowView<IServerConnectionView>();
                    break;

                case SettingsMenuType.Field:
                    ShowView<IWorkCodeView>();
                    break;

                case SettingsMenuType.Contact:
                    ShowView<ICompanyView>();
                    break;

                case SettingsMenuType.LicenseView:
                    ShowLicenseView();
                    break;

                case SettingsMenuType.UserRights:
                    ShowView<IUserRightView>();
                    break;

                case SettingsMenuType.CostGroup:
                    ShowView<ICostGroupView>();
                    break;

                case SettingsMenuType.FeeCode:
                    ShowView<IFeeCodeView>();
                    break;

                case SettingsMenuType.TimeRegistration:
                    ShowView<ITimeRegistrationView>();
                    break;

                case SettingsMenuType.AccompanyLetter:
                    ShowView<IAccompanyLetterView>();
                    break;

                case SettingsMenuType.AdditionSetting:
                    ShowView<ISimpleAdditionView>();
                    break;

                case SettingsMenuType.SetupSmallWork:
                    ShowView<ISmallProjectView>();
                    break;

                case SettingsMenuType.Risk:
                    ShowView<IRiskView>();
                    break;

                case SettingsMenuType.UserDefinedFields:
                    ShowView<IUserDefinedFieldView>();
                    break;

                case SettingsMenuType.GdprPersonalData:
                    ShowView<IPersonalInfoView>();
                    break;

                case SettingsMenuType.ActiveDirectory:
                    ShowView<IActiveDirectoryView>();
                    break;

                case SettingsMenuType.PriceRequestSetting:
                    ShowView<IPriceRequestView>();
                    break;

                case SettingsMenuType.DocumentTemplates:
                    ShowView<IDocumentTemplatesView>();
                    break;
                    
                case SettingsMenuType.Diagnostics:
                    ShowView<IDiagnosticsView>();
                    break;

                case SettingsMenuType.SqlQuery:
                    ShowView<ISqlQueryView>();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the panel for a view interface, reusing an existing one when possible so its state
        /// survives switching between links.
        /// </summary>
        public void ShowView<TView>()
            where TView : class, IView
        {
            if (!deckWorkspace.TryActivate<TView>())
            {
                // Only when the deck holds no live panel of TView does the command build one from
                // the interface type; the result is cast to TView.
                var view = (TView)_command.GetView(typeof(TView));

                // User controls are made to fill the deck and scroll when their content is larger
                // than the space.
                if (view is UserControl userControl)
                {
                    userControl.Dock = DockStyle.Fill;
                    userControl.AutoScroll = true;
                }

                deckWorkspace.Show(view);
            }
        }

        /// <summary>
        /// Unlike ShowView, this skips TryActivate: the previous license panel is disposed and a
        /// new one is built from the command on every visit.
        /// </summary>
        private void ShowLicenseView()
        {
            if (_licenseForm is not null)
            {
                _licenseForm.Dispose();
                _licenseForm = null;
            }

            _licenseForm = _command.GetLicenseView();
            // The header reuses the menu entry's title so the panel matches its link; the
            // LicenseView entry always exists in the list.
            _licenseForm.Header = _settingsMenuList.Find(p => p.Type == SettingsMenuType.LicenseView).Title;
            // Hooks validation to the new panel's Check event; the disposed panel's handler goes
            // with that panel.
            _licenseForm.Check += new EventHandler(LicenseForm_OkPressed);
            _licenseForm.Dock = DockStyle.Fill;

            deckWorkspace.Show(_licenseForm);
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base class dispose the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; sizes and placement come from the localized resource manager, links
        /// cannot be dragged, only one link per group can be selected, and the expanded width is
        /// read from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(SettingsView));
            this.deckWorkspace = new DeckWorkspace();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // deckWorkspace
            // 
            resources.ApplyResources(this.deckWorkspace, "deckWorkspace");
            this.deckWorkspace.Name = "deckWorkspace";
            // 
            // navBarControl1
            // 
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navBarControl1.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroup;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
            // 
            // SettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deckWorkspace);
            this.Controls.Add(this.navBarControl1);
            this.Name = "SettingsView";
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
