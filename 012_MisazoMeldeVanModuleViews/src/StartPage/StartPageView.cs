/*
 * A DevExpress WinForms user control that builds the application's start page and sends every user
 * action to an IStartPageViewCommand. The constructor builds the controls, sizes the menus, sets
 * fixed images and tooltips, and reads contact details from the command's module settings.
 * ViewReadyAsync then loads data, sets item visibility from the user's rights and tags the
 * register items with event names. After that, the presenter pushes data in through write-only
 * properties and SetOrganization. The command must be usable from inside the constructor, because
 * the constructor already calls GetModuleSettings on it.
 */
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Images.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using Misazo.MeldeVan.Module.Views.Settings;
using Resources = Misazo.MeldeVan.Module.Properties.Resources;

namespace Misazo.MeldeVan.Module.Views.StartPage;

/// <summary>
/// The view keeps a single _command reference, and every handler below calls through it. It
/// implements the view interface for the presenter's pushes and IViewWithCommand so the command can
/// be swapped later.
/// </summary>
[Localization("6c6fdf54-8713-4115-aa5d-e0614d55b451")]
public class StartPageView : UserControlEx, IStartPageView, IViewWithCommand<IStartPageViewCommand>
{
    /// <summary>
    /// Replaces the command passed to the constructor. Handlers that run after this call use the
    /// new command, but contact texts set in the constructor came from the old one.
    /// </summary>
    public void WithCommand(IStartPageViewCommand command) => _command = command;

    /// <summary>
    /// Rebuilds the conflict list from scratch. A null list throws at Count, while an empty list
    /// hides btnConflicts and leaves the flyout empty.
    /// </summary>
    public List<ProjectsWithConflict> Conflicts
    {
        set
        {
            // Items made by an earlier call are disposed before Clear, so a rebuilt list does not
            // keep the old pin items alive.
            foreach (RecentPinItem item in recentStackConflicts.Items.OfType<RecentPinItem>())
                item.Dispose();
            recentStackConflicts.Items.Clear();

            btnConflicts.Visible = value.Count > 0;

            foreach (var p in value)
            {
                // The caption is trimmed so that a missing number leaves no leading space. For
                // example, Number "1021" and Name "Bygg" give "1021 Bygg", while a null Number
                // gives " Bygg", which becomes "Bygg". Tag holds the project Guid that
                // Conflict_ItemClickAsync casts back.
                var b = new RecentPinItem
                {
                    Caption = (p.Number +" "+ p.Name).Trim(),
                    Tag = p.ProjectId,
                    Glyph = Images.Properties.Resources.gemini_connected_16x16,
                    PinButtonVisibility = RecentPinButtonVisibility.Never
                };
                // The async click subscription is handed to DisposeWith, so it ends when the view
                // is disposed. Each call to this setter registers a new subscription.
                this.DisposeWith(b.OnAsyncItemClick(Conflict_ItemClickAsync));
                recentStackConflicts.Items.Add(b);
            }
        }
    }

    /// <summary>
    /// One pin item per recently opened project, built like the conflict items; a click opens the
    /// project and the pin is saved at once.
    /// </summary>
    public List<ProjectRecentOpen> RecentProjects
    {
        // Like Conflicts, this clears and rebuilds the list on every set. A null Project gives a
        // null caption, not an exception.
        set
        {
            foreach (RecentPinItem item in recentStackProjects.Items.OfType<RecentPinItem>())
                item.Dispose();
            recentStackProjects.Items.Clear();

            foreach (var recentOpen in value)
            {
                // Tag carries the whole ProjectRecentOpen object. Both handlers below cast it
                // back, so it must stay of that type.
                var item = new RecentPinItem
                {
                    Caption = recentOpen.Project?.NumberAndName,
                    Tag = recentOpen,
                    PinButtonChecked = recentOpen.Pinned,
                };
                // The click handler is synchronous, but the pin toggle is async because it saves.
                item.ItemClick += Lbl_ItemClick;
                this.DisposeWith(item.OnAsyncPinButtonCheckedChanged(Lbl_PinButtonCheckedChangedAsync));
                recentStackProjects.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Shows or hides the content of the layout item that hosts warnSvc, the service warning label
    /// in the header.
    /// </summary>
    public bool ServiceWarning 
    {
        set
        {
            layoutControlItem17.ContentVisible = value;
        }
    }

    /// <summary>
    /// Undoes the constructor, which hides btnGeminiProjects until this is set to true.
    /// </summary>
    public bool GeminiProjectsEnabled { set => btnGeminiProjects.Visible = value; }

    /// <summary>
    /// The same name is shown twice: once in the header label and once as the caption of the item
    /// inside the switch-user flyout.
    /// </summary>
    public string FullName
    {
        set
        {
            lblFullname.Text = value;
            lblFullname2.Text = value;
        }
    }

    /// <summary>
    /// This is the only property with a getter, and it reads the label's current text.
    /// </summary>
    public string Username { get => lblUsername.Text; set => lblUsername.Text = value; }
    /// <summary>
    /// This is private and is set only from ViewReadyAsync, using the command's tenant name.
    /// </summary>
    private string TenantDisplayName { set => lblTenant.Text = value; }

    /// <summary>
    /// Wraps the URL in the label's href markup around a localized caption. A click on it arrives
    /// in lblVisitGeminiConnected_HyperlinkClick with the URL as e.Link.
    /// </summary>
    public string GeminiConnectedPortalUrl { set => lblVisitGeminiConnected.Text = $"<href={value}>{Resources.VisitPortal}</href>"; }

    /// <summary>
    /// Shows the home icon for the home tenant and the users icon for any other tenant.
    /// </summary>
    public bool IsHomeTenant
    {
        set => lblTenant.ImageOptions.Image = value ? Images.Properties.Resources.home_16x16 : Images.Properties.Resources.users_16x16;
    }

    /// <summary>
    /// The value must not be null, because its LogoImage is read directly.
    /// </summary>
    public Domain.Entities.Company Company
    {
        set => picLogo.Image = value.LogoImage;
    }

    private IStartPageViewCommand _command;

    /// <summary>
    /// InitializeComponent must run before AdjustMenu, because AdjustMenu measures the captions of
    /// items created there. Three menu items start hidden: btnGeminiProjects is turned on by
    /// GeminiProjectsEnabled, while news and course are not turned on anywhere in this file.
    /// </summary>
    public StartPageView(IStartPageViewCommand command)
    {
        _command = command;

        InitializeComponent();
        AdjustMenu();

        btnLatestNews.Visible = false;
        btnCourse.Visible = false;
        btnGeminiProjects.Visible = false;

        // The resource is an icon. It is converted to a bitmap and redrawn at 16×16 to match the
        // other label images.
        labelControl3.ImageOptions.Image = new Bitmap(Images.Properties.Resources.meldevan.ToBitmap(), new Size(16, 16));
        labelControl4.ImageOptions.Image = Images.Properties.Resources.gemini_connected_16x16;
        
        labelControl7.Appearance.Image = Images.Properties.Resources.meldevan_logo;
        picMisazo.EditValue = Images.Properties.Resources.misazo_logo;
        picFB.EditValue = Images.Properties.Resources.facebook_icon;
        picLI.EditValue = Images.Properties.Resources.linked_in_icon;
        picTW.EditValue = Images.Properties.Resources.teamviewer_icon;

        // Nye prosjekt
        btnNewProject.SuperTip = new SuperToolTip();
        btnNewProject.SuperTip.Items.Add(new ToolTipItem{Text = Resources.TipNewProject  });

        // Gemini prosjekter
        btnGeminiProjects.SuperTip = new SuperToolTip();
        btnGeminiProjects.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipGeminiConnected });

        // Prosjektlist
        btnProjects.SuperTip = new SuperToolTip();
        btnProjects.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipProjectList });

        // Prosjektrapport
        recentPinItem7.SuperTip = new SuperToolTip();
        recentPinItem7.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipProjectReport });

        // Ressurser
        recentPinItem1.SuperTip = new SuperToolTip();
        recentPinItem1.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipResourceBank });

        // Kunder
        recentPinItem2.SuperTip = new SuperToolTip();
        recentPinItem2.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipCustomers  });

        // Timer
        recentPinItem3.SuperTip = new SuperToolTip();
        recentPinItem3.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipTimework  });

        // Mottatt fakuratyr
        recentPinItem6.SuperTip = new SuperToolTip();
        recentPinItem6.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipIncomingInvoices  });

        // Innstillinger
        recentPinItem8.SuperTip = new SuperToolTip();
        recentPinItem8.SuperTip.Items.Add(new ToolTipItem { Text = Resources.TipSettings  });

        // These flyout button handlers are wired without DisposeWith, unlike the item
        // subscriptions in the list setters.
        GeminiConnectedPanel.OnAsyncButtonClick(GeminiConnectedPanel_ButtonClickAsync);
        flyoutPanel1.OnAsyncButtonClick(flyoutPanel1_ButtonClickAsync);

        // InitializeComponent gives btnGeminiProjects no ItemClick handler, so this line is its
        // only click wiring.
        btnGeminiProjects.OnAsyncItemClick(btnGeminiProjects_ItemClickAsync);

        // The projects panel hides its own caption (ShowCaption is false), so the caption is shown
        // as the title of the control that contains it.
        recentItemControl3.Title = recentStackProjects.Caption;

        btnConflicts.ImageOptions.Image = Images.Properties.Resources.Gemini_Connected_32x32;

        var infoEmail = new Uri(_command.GetModuleSettings().UrlEmailInfo);
        var supportEmail = new Uri(_command.GetModuleSettings().UrlEmailSupport);
        emailInfo.Text = infoEmail.UserInfo + "@" + infoEmail.Host;
        emaillSupport.Text = supportEmail.UserInfo + "@" + supportEmail.Host;

        // GetModuleSettings is called again for each value and is not cached.
        infoPhone.Text = _command.GetModuleSettings().PhoneInfo;
        supportPhone.Text = _command.GetModuleSettings().PhoneSupport;

    }

    /// <summary>
    /// The customer list is loaded and awaited before the command's own ViewReadyAsync runs. The
    /// visibility settings from rights are applied only after both have finished.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        labelControl7.Text = _command.GetPrereleaseIdentifier();

        await _command.GetCustomerList().LoadAsync();

        await _command.ViewReadyAsync();

        btnNewProject.Visible = _command.HasReadRight(Domain.Enums.Right.ProjectCreateProjects);
        // Project list access is granted by any one of three rights: create, view all, or some
        // right on a project.
        btnProjects.Visible = _command.HasReadRight(Domain.Enums.Right.ProjectCreateProjects) ||
                              _command.HasReadRight(Domain.Enums.Right.ViewAllProjects) ||
                              _command.HasProjectAnyRight();

        TenantDisplayName = await _command.GetTenantDisplayNameAsync();

        // Each tag is an event name that Register_ItemClick fires through the command.
        // recentPinItem8 gets no rights check, so the settings entry is always visible.
        recentPinItem1.Tag = "ShowResourceBankArgs";
        recentPinItem2.Tag = "ShowContactRegistryArgs";
        recentPinItem3.Tag = "ShowHoursRegistryArgs";
        recentPinItem6.Tag = "ShowIncomingInvoicesArgs";
        recentPinItem7.Tag = "ShowProjectListArgs";
        recentPinItem8.Tag = "ShowSettingsArgs";

        recentPinItem1.Visible = _command.HasReadRight(Domain.Enums.Right.ResourcesGlobal) || _command.HasProjectReadRight(Domain.Enums.Right.ResourcesProject);
        recentPinItem2.Visible = _command.HasReadRight(Domain.Enums.Right.ContactsContacts);
        recentPinItem3.Visible = _command.HasReadRight(Domain.Enums.Right.TimeRegGlobal);
        recentPinItem6.Visible = _command.HasReadRight(Domain.Enums.Right.IncInvoicesIncInvoices);
        recentPinItem7.Visible = _command.HasReadRight(Domain.Enums.Right.EconomicsProjectList);

        // Each separator is shown only if at least one visible pin item sits between it and the
        // previous separator. With the order 7, sep2, 1, 2, sep3, 3, 6, sep4, 8: if items 1 and 2
        // are both hidden, sep3 is hidden. Item 8 comes after the last separator and has no effect
        // on any of them.
        var isNew = false;
        foreach (var item in recentStackStart.Items)
        {
            switch (item)
            {
                case RecentPinItem i:
                    if (i.Visible)
                        isNew = true;
                    break;
                case RecentSeparatorItem s:
                    s.Visible = isNew;
                    isNew = false;
                    break;
            }
        }

        // The logo editor is loaded only when the command returns a non-empty URL. Otherwise it
        // keeps its NullText.
        var logoUrl = await _command.GetLogoUrlAsync();
        if (!string.IsNullOrEmpty(logoUrl))
            await editLogo.LoadAsync(logoUrl);

    }

    /// <summary>
    /// A reload only repeats the command's ViewReadyAsync. Rights-based visibility, tags, tenant
    /// name and logo are not refreshed.
    /// </summary>
    public override Task ReloadAsync()
    {
        return _command.ViewReadyAsync();
    }

    private void btnConflicts_Click(object sender, EventArgs e)
    {
        flyoutConflicts.ShowPopup();
    }

    /// <summary>
    /// The ProjectRecentOpen in the sender's Tag is changed in place, taking the new pin state from
    /// e.Item, and is then saved through the command.
    /// </summary>
    private Task Lbl_PinButtonCheckedChangedAsync(
        object sender,
        RecentItemEventArgs e)
    {
        var recentOpen = (ProjectRecentOpen)((RecentPinItem)sender).Tag;
        recentOpen.Pinned = ((RecentPinItem)e.Item).PinButtonChecked;
        return _command.SaveProjectRecentOpenAsync(recentOpen);
    }

    private void Lbl_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        // This passes recentOpen.Project even when it is null. What happens then is up to the
        // command.
        var recentOpen = (ProjectRecentOpen)(((RecentPinItem)sender).Tag);
        _command.OpenProject(recentOpen.Project);
    }

    private Task Conflict_ItemClickAsync(
        object sender,
        RecentItemEventArgs e)
    {
        // Opens by the Guid stored in Tag when the conflict item was built. The flag is true here,
        // but false in the Gemini project list.
        return _command.OpenProjectByIdAsync((Guid)((RecentPinItem)sender).Tag, true);
    }

    private void btnNewProject_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        // The dialog is disposed when the method ends. The project is opened only when the result
        // is OK, and it is read before disposal.
        using var view = _command.GetCreateProjectView();
        var result = view.Show();
        if (result is DialogResult.OK)
            _command.OpenProject(view.Project);
    }

    private void btnProjects_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        _command.ShowOpenProjectView();
    }

    /// <summary>
    /// The list view is owned by the form two levels up, and ParentForm may be null. A project
    /// opens only when the dialog returns OK and a current project is selected.
    /// </summary>
    private async Task btnGeminiProjects_ItemClickAsync(
        object sender,
        RecentItemEventArgs e)
    {
        using IProjectListView view = await _command.GetGeminiProjectsViewAsync();
        view.Owner = this.ParentForm?.ParentForm;

        if (view.Show() == DialogResult.OK && view.CurrentProject != null)
            await _command.OpenProjectByIdAsync(view.CurrentProject.Id, false);
    }

    private void btnHelp_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        _command.ShowHelp();
    }

    private void btnGfb_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        OpenLink(_command.GetFeedbackUri());
    }

    private void btnLatestNews_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlNews);
    }

    private void btnCourse_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlCourse);
    }

    /// <summary>
    /// This is shared by the six register items in recentStackStart. The Tag string set in
    /// ViewReadyAsync is fired as an event with no arguments. An item with no Tag does nothing.
    /// </summary>
    private void Register_ItemClick(
        object sender,
        RecentItemEventArgs e)
    {
        if (e?.Item?.Tag != null)
            _command.Fire(e.Item.Tag.ToString(), null);
    }

    private void picMisazo_Click(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlCompany);
    }

    private void picLI_Click(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlLinkedIn);
    }

    private void picFB_Click(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlFacebook);
    }

    private void picTW_Click(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlTeamViewer);
    }

    /// <summary>
    /// InitializeComponent wires this to the emailInfo label, so it opens the info e-mail URI.
    /// </summary>
    private void lblEmailSupport_Click(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlEmailInfo);
    }

    /// <summary>
    /// This is wired to the emaillSupport label and opens the support e-mail URI.
    /// </summary>
    private void lblEmailSupport_Click_1(
        object sender,
        EventArgs e)
    {
        OpenLink(_command.GetModuleSettings().UrlEmailSupport);
    }

    private void btnSwitchUser_Click(
        object sender,
        EventArgs e)
    {
        flyoutPanel1.ShowPopup();
    }

    /// <summary>
    /// The popup closes first. The application stops only after the sign-out has been awaited.
    /// </summary>
    private async Task flyoutPanel1_ButtonClickAsync(object sender, FlyoutPanelButtonClickEventArgs e)
    {
        flyoutPanel1.HidePopup();
        await _command.SignOutFromMeldeVanAsync();
        _command.StopApplication();
    }

    private void btnGeminiConnected_Click(object sender, EventArgs e)
    {
        GeminiConnectedPanel.ShowPopup();
    }

    /// <summary>
    /// The flyout buttons are told apart by their string Tag. A button with any other tag does
    /// nothing except close the popup.
    /// </summary>
    private async Task GeminiConnectedPanel_ButtonClickAsync(object sender, FlyoutPanelButtonClickEventArgs e)
    {
        switch (e.Button.Tag as string)
        {
            case "SIGN_IN":
                await _command.SighInToGeminiConnectedAsync();
                break;
            case "SIGN_OUT":
                await _command.SighOutFromGeminiConnectedAsync();
                break;
        }
        GeminiConnectedPanel.HidePopup();
    }

    /// <summary>
    /// Clicks with no link are ignored. Otherwise the label is marked as visited and the link is
    /// opened.
    /// </summary>
    private void lblVisitGeminiConnected_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        if (e.Link != null)
        {
            ((HyperlinkLabelControl)sender).LinkVisited = true;
            OpenLink(e.Link);
        }
    }

    private void lblTrace_Click(object sender, EventArgs e)
    {
        _command.ShowGeminiConnectedTrace();
    }

    /// <summary>
    /// Opens settings with the organization view selected. This link is shown only while the
    /// organization status is NotSelected.
    /// </summary>
    private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
    {
        _command.Fire("ShowSettingsArgs", new Infrastructure.EventTopics.ShowSettingsArgs{ShowOrganizationView = true});
    }

    /// <summary>
    /// Builds the tooltip text by appending to a base text. For example, a master project that has
    /// a nonzero Gemini status and a SmartDok id gives "MasterProject, GeminiConnected (status
    /// name), SmartDok", using the localized strings.
    /// </summary>
    private static string GetProjectIconTip(Project p)
    {
        var tip = p.IsMaster ? Resources.MasterProject : p.ProjectStatusName;
        if (p.GeminiConnectedProjectStatus != 0)
            tip = tip + $", {Resources.GeminiConnected} ({p.GeminiConnectedProjectStatus.GetName()})";
        if (p.SmartDokProjectId.HasValue)
            tip = tip + $", {Resources.SmartDok}";

        return tip;
    }

    /// <summary>
    /// Builds a horizontal strip of up to four 16-pixel-high icons: project status (or master),
    /// contract status, ended or cancelled Gemini project status, and SmartDok. It returns null
    /// when no icon applies.
    /// </summary>
    private static Bitmap? GetProjectIcon(Project p)
    {
        var prog = p.IsMaster ? Images.Properties.Resources.hyperlink_16x16 :
            p.ProjectStatus switch
            {
                ProjectStatus.OutBid => Images.Properties.Resources.p_lost16,
                ProjectStatus.Delivered => Images.Properties.Resources.p_delivered16,
                ProjectStatus.PreCalculation => Images.Properties.Resources.p_calculation16,
                ProjectStatus.Completed => Images.Properties.Resources.p_done16,
                ProjectStatus.Deleted => Images.Properties.Resources.p_deleted16,
                ProjectStatus.Started => Images.Properties.Resources.p_started16,
                ProjectStatus.Production => Images.Properties.Resources.p_production16,
                _ => null
            };


        List<Bitmap> bitmaps = new(3);
        if (prog != null)
            bitmaps.Add(prog);

        var connected = p.GeminiConnectedContractStatus switch
        {
            GeminiConnectedContractStatus.Active => Images.Properties.Resources.gemini_connected_16x16,
            GeminiConnectedContractStatus.Cancelled or GeminiConnectedContractStatus.Ended => Images.Properties.Resources.Gemini_Connected_gray_16x16,
            _ => null
        };
        if (connected != null)
            bitmaps.Add(connected);

        var gemini = p.GeminiConnectedProjectStatus switch
        {
            GeminiConnectedProjectStatus.Cancelled or GeminiConnectedProjectStatus.Ended => Images.Properties.Resources.Gemini_Connected_gray_16x16,
            _ => null
        };
        if (gemini != null)
            bitmaps.Add(gemini);

        if (p.SmartDokProjectId.HasValue)
            bitmaps.Add(Images.Properties.Resources.smartdok_16x16);

        if (bitmaps.Count == 0) return null;

        // Starting at -2 adds a 2-pixel gap between icons but none after the last one. For
        // example, three 16-pixel icons give -2 + 3×18 = 52 = 3×16 + 2×2.
        int w = -2;
        bitmaps.ForEach(b => w += b.Width + 2);

        var result = new Bitmap(w, 16);

        using Graphics g = Graphics.FromImage(result);

        int pos = 0;
        bitmaps.ForEach(delegate (Bitmap bitmap)
        {
            // Each icon is drawn at its own size at the current x position. Icons taller than 16
            // pixels are clipped by the 16-pixel result height.
            g.DrawImage(bitmap, new Rectangle(new Point(pos, 0), bitmap.Size), new Rectangle(new Point(), bitmap.Size), GraphicsUnit.Pixel);
            pos += bitmap.Width + 2;
        });

        return result;
    }

    /// <summary>
    /// Sizes both menus to their widest caption, measured in Segoe UI 11, plus a fixed margin
    /// scaled by DPI. At 144 DPI, 84 × 144 / 96 gives 126. Max throws if a panel has no
    /// RecentPinItem, so each panel needs at least one.
    /// </summary>
    private void AdjustMenu()
    {
        Graphics g = recentItemControl1.CreateGraphics();
        var widths = new List<int>();
        foreach (var item in recentStackStart.Items)
        {
            if (item is RecentPinItem x)
                widths.Add((int)g.MeasureString(x.Caption, new Font("Segoe UI", 11)).Width);
        }

        recentItemControl1.Width = widths.Max() + 32 + 84 * (int)g.DpiX / 96;

        g = recentItemControl2.CreateGraphics();
        widths = new List<int>();
        foreach (var item in recentStackPanel1.Items)
        {
            if (item is RecentPinItem x)
                widths.Add((int)g.MeasureString(x.Caption, new Font("Segoe UI", 11)).Width);
        }

        // With the splitter hidden, SplitterPosition sets how wide recentStackPanel1, the left
        // menu, appears.
        recentItemControl2.SplitterPosition = widths.Max() + 32 + 46 * (int)g.DpiX / 96;
    }

    /// <summary>
    /// Statuses in the first case hide the Gemini Connected header button and return early, leaving
    /// colours, captions and labels as they were. Every other status shows the button and updates
    /// the flyout.
    /// </summary>
    public void SetOrganization(OrganizationMetadata organization, bool isProjectCreator)
    {
        switch (organization.Status)
        {
            case OrganizationStatus.Unknown:
            case OrganizationStatus.NotRegistered:
            case OrganizationStatus.NotFound:
            case OrganizationStatus.Disabled:
                layoutControlItem12.Visibility = LayoutVisibility.Never;
                return;
            default:
                layoutControlItem12.Visibility = LayoutVisibility.Always;
                break;
        }

        flyoutPanelControl2.Appearance.Options.UseBackColor = true;
        // The flyout background is light gray while not connected and white while connected.
        flyoutPanelControl2.Appearance.BackColor = !organization.Connected ? Color.FromArgb(240, 240, 240) : Color.White;

        btnGeminiConnected.ImageOptions.Image = organization.Connected
            ? Images.Properties.Resources.Gemini_Connected_32x32
            : Images.Properties.Resources.Gemini_Connected_gray_32x32;

        // Sign-in is shown only when not authenticated and sign-out only when authenticated, so
        // only one of the two Gemini buttons is visible at a time.
        flyoutPanel1.OptionsButtonPanel.Buttons[0].Properties.Caption = Resources.SignOut;

        GeminiConnectedPanel.OptionsButtonPanel.Buttons[0].Properties.Caption = Resources.SignIn;
        GeminiConnectedPanel.OptionsButtonPanel.Buttons[0].Properties.Visible = !organization.IsAuthenticated;
        GeminiConnectedPanel.OptionsButtonPanel.Buttons[1].Properties.Caption = Resources.SignOut;
        GeminiConnectedPanel.OptionsButtonPanel.Buttons[1].Properties.Visible = organization.IsAuthenticated;

        // With a name, only Active shows it with the apply icon. Disabled adds a localized suffix,
        // and any other status clears the label.
        if (organization.OrganizationName != null)
        {
            switch (organization.Status)
            {
                case OrganizationStatus.Active:
                    lblOrganization.ImageOptions.Image = Images.Properties.Resources.apply_16x16;
                    lblOrganization.Text = organization.OrganizationName;
                    break;
                case OrganizationStatus.Disabled:
                    lblOrganization.ImageOptions.Image = Images.Properties.Resources.cancel_16x16;
                    lblOrganization.Text = organization.OrganizationName + " (" + Resources.Disabled + ")";
                    break;
                default:
                    lblOrganization.ImageOptions.Image = null;
                    lblOrganization.Text = string.Empty;
                    break;
            }
        }
        else
        {
            // Without a name, a warning icon is shown, along with a message for the status, or an
            // empty text for statuses not listed.
            lblOrganization.ImageOptions.Image = Images.Properties.Resources.warning_16x16;
            lblOrganization.Text = organization.Status switch
            {
                OrganizationStatus.NotRegistered => Resources.OrganizationNotRegistered,
                OrganizationStatus.NotFound => Resources.OrganizationNotFound,
                OrganizationStatus.NotSelected => Resources.OrganizationNotSelected,
                _ => string.Empty
            };
        }

        layoutItemSelectOrg.Visibility = organization.Status == OrganizationStatus.NotSelected ? LayoutVisibility.Always : LayoutVisibility.Never;
        lblPermissions.Text = Resources.ProjectCreator;
        // Not connected shows a warning icon. When connected, the icon shows whether the user can
        // create projects: apply means yes and cancel means no.
        lblPermissions.ImageOptions.Image = organization.Connected ? isProjectCreator ? Images.Properties.Resources.apply_16x16 : Images.Properties.Resources.cancel_16x16 : Images.Properties.Resources.warning_16x16;
    }

    /// <summary>
    /// Disposes the components container when there is one, then lets the base class dispose the
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl lblFullname;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.LabelControl lblUsername;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.PictureEdit picFB;
    private DevExpress.XtraEditors.PictureEdit picLI;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraEditors.LabelControl emailInfo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackStart;
    /// <summary>
    /// This is the main panel of recentItemControl1. Its splitter and title are hidden, so only the
    /// default content panel, recentStackStart, is shown.
    /// </summary>
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackHidden;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem1;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem2;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem3;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem6;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem7;
    private DevExpress.XtraBars.Ribbon.RecentPinItem recentPinItem8;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl2;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnNewProject;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnProjects;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnGeminiProjects;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnHelp;
    private DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer recentControlItemControlContainer1;
    private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl3;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackProjects;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
    private DevExpress.XtraBars.Ribbon.RecentControlContainerItem recentControlContainerItem1;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem1;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnLatestNews;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnCourse;
    private DevExpress.XtraEditors.LabelControl lblTenant;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem2;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem3;
    private DevExpress.XtraBars.Ribbon.RecentSeparatorItem recentSeparatorItem4;
    private DevExpress.XtraEditors.LabelControl btnSwtichUser;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.Utils.FlyoutPanel flyoutPanel1;
    private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl3;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.SimpleLabelItem lblFullname2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.PictureEdit picTW;
    private DevExpress.XtraEditors.LabelControl emaillSupport;
    private DevExpress.XtraEditors.LabelControl supportPhone;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraEditors.LabelControl btnGeminiConnected;
    /// <summary>
    /// This hosts btnGeminiConnected. It starts hidden (Never) and is changed only by
    /// SetOrganization.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.Utils.FlyoutPanel GeminiConnectedPanel;
    private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl2;
    private DevExpress.XtraLayout.LayoutControl layoutControl4;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraEditors.LabelControl lblOrganization;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraEditors.LabelControl lblPermissions;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.HyperlinkLabelControl lblVisitGeminiConnected;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraEditors.PictureEdit editLogo;
    private DevExpress.XtraEditors.HyperlinkLabelControl lblTrace;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraEditors.PictureEdit picMisazo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraEditors.LabelControl btnConflicts;
    private DevExpress.Utils.FlyoutPanel flyoutConflicts;
    private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl3;
    private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl4;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackConflicts;
    private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
    private DevExpress.XtraEditors.PictureEdit picLogo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
    /// <summary>
    /// This hosts the select-organization link. It starts hidden and is shown by SetOrganization
    /// only for NotSelected.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutItemSelectOrg;
    private DevExpress.XtraBars.Ribbon.RecentPinItem btnGfb;
    private DevExpress.XtraEditors.LabelControl infoPhone;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraEditors.LabelControl warnSvc;
    /// <summary>
    /// This hosts warnSvc. ServiceWarning toggles its content.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;

    /// <summary>
    /// Creates and lays out every control, reading texts, fonts and images from the localized
    /// resource manager. Init and layout are suspended at the start and resumed at the end in
    /// matching order. Most click handlers are wired here, and the constructor relies on all these
    /// fields existing before it runs.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(StartPageView));
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        GeminiConnectedPanel = new DevExpress.Utils.FlyoutPanel();
        labelControl4 = new DevExpress.XtraEditors.LabelControl();
        flyoutPanelControl2 = new DevExpress.Utils.FlyoutPanelControl();
        layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
        hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
        lblTrace = new DevExpress.XtraEditors.HyperlinkLabelControl();
        lblVisitGeminiConnected = new DevExpress.XtraEditors.HyperlinkLabelControl();
        lblPermissions = new DevExpress.XtraEditors.LabelControl();
        lblOrganization = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutItemSelectOrg = new DevExpress.XtraLayout.LayoutControlItem();
        btnGeminiConnected = new DevExpress.XtraEditors.LabelControl();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        warnSvc = new DevExpress.XtraEditors.LabelControl();
        picLogo = new DevExpress.XtraEditors.PictureEdit();
        btnSwtichUser = new DevExpress.XtraEditors.LabelControl();
        lblFullname = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
        flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
        layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
        editLogo = new DevExpress.XtraEditors.PictureEdit();
        lblTenant = new DevExpress.XtraEditors.LabelControl();
        lblUsername = new DevExpress.XtraEditors.LabelControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        lblFullname2 = new DevExpress.XtraLayout.SimpleLabelItem();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        recentItemControl3 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
        recentStackProjects = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        recentStackPanel3 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        labelControl7 = new DevExpress.XtraEditors.LabelControl();
        picFB = new DevExpress.XtraEditors.PictureEdit();
        picLI = new DevExpress.XtraEditors.PictureEdit();
        layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
        infoPhone = new DevExpress.XtraEditors.LabelControl();
        emaillSupport = new DevExpress.XtraEditors.LabelControl();
        supportPhone = new DevExpress.XtraEditors.LabelControl();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        emailInfo = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
        recentStackStart = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        recentPinItem7 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentSeparatorItem2 = new DevExpress.XtraBars.Ribbon.RecentSeparatorItem();
        recentPinItem1 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentPinItem2 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentSeparatorItem3 = new DevExpress.XtraBars.Ribbon.RecentSeparatorItem();
        recentPinItem3 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentPinItem6 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentSeparatorItem4 = new DevExpress.XtraBars.Ribbon.RecentSeparatorItem();
        recentPinItem8 = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentStackHidden = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        recentItemControl2 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
        recentControlItemControlContainer1 = new DevExpress.XtraBars.Ribbon.RecentControlItemControlContainer();
        flyoutConflicts = new DevExpress.Utils.FlyoutPanel();
        flyoutPanelControl3 = new DevExpress.Utils.FlyoutPanelControl();
        recentItemControl4 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
        recentStackConflicts = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        recentStackPanel4 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        btnConflicts = new DevExpress.XtraEditors.LabelControl();
        recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        recentControlContainerItem1 = new DevExpress.XtraBars.Ribbon.RecentControlContainerItem();
        recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
        btnNewProject = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        btnGeminiProjects = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        btnProjects = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        recentSeparatorItem1 = new DevExpress.XtraBars.Ribbon.RecentSeparatorItem();
        btnHelp = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        btnLatestNews = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        btnCourse = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        btnGfb = new DevExpress.XtraBars.Ribbon.RecentPinItem();
        picTW = new DevExpress.XtraEditors.PictureEdit();
        picMisazo = new DevExpress.XtraEditors.PictureEdit();
        ((System.ComponentModel.ISupportInitialize)GeminiConnectedPanel).BeginInit();
        GeminiConnectedPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl2).BeginInit();
        flyoutPanelControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl4).BeginInit();
        layoutControl4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutItemSelectOrg).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)picLogo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
        ((System.ComponentModel.ISupportInitialize)flyoutPanel1).BeginInit();
        flyoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).BeginInit();
        flyoutPanelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
        layoutControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)editLogo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lblFullname2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picFB.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picLI.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
        layoutControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl2).BeginInit();
        recentItemControl2.SuspendLayout();
        recentControlItemControlContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutConflicts).BeginInit();
        flyoutConflicts.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl3).BeginInit();
        flyoutPanelControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)recentItemControl4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picTW.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picMisazo.Properties).BeginInit();
        SuspendLayout();
        // 
        // GeminiConnectedPanel
        // 
        resources.ApplyResources(GeminiConnectedPanel, "GeminiConnectedPanel");
        GeminiConnectedPanel.Controls.Add(labelControl4);
        GeminiConnectedPanel.Controls.Add(flyoutPanelControl2);
        GeminiConnectedPanel.Name = "GeminiConnectedPanel";
        GeminiConnectedPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
        GeminiConnectedPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
        GeminiConnectedPanel.Options.CloseOnOuterClick = true;
        GeminiConnectedPanel.Options.VertIndent = 30;
        GeminiConnectedPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[]
        {
            new DevExpress.Utils.PeekFormButton(resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons1"), buttonImageOptions1, (DevExpress.XtraBars.Docking2010.ButtonStyle)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons2"), resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons3"), (int)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons4"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons5"), (DevExpress.Utils.SuperToolTip)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons6"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons7"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons8"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons9"), resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons10"), (int)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons11"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons12")),
            new DevExpress.Utils.PeekFormButton(resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons13"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons14"), buttonImageOptions2, (DevExpress.XtraBars.Docking2010.ButtonStyle)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons15"), resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons16"), (int)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons17"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons19"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons20"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons21"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons22"), resources.GetString("GeminiConnectedPanel.OptionsButtonPanel.Buttons23"), (int)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons24"), (bool)resources.GetObject("GeminiConnectedPanel.OptionsButtonPanel.Buttons25"))
        });
        GeminiConnectedPanel.OptionsButtonPanel.ShowButtonPanel = true;
        GeminiConnectedPanel.OwnerControl = btnGeminiConnected;
        // 
        // labelControl4
        // 
        labelControl4.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl4.Appearance.Font");
        labelControl4.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl4, "labelControl4");
        labelControl4.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        labelControl4.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        labelControl4.IndentBetweenImageAndText = 5;
        labelControl4.Name = "labelControl4";
        // 
        // flyoutPanelControl2
        // 
        resources.ApplyResources(flyoutPanelControl2, "flyoutPanelControl2");
        flyoutPanelControl2.Controls.Add(layoutControl4);
        flyoutPanelControl2.FlyoutPanel = GeminiConnectedPanel;
        flyoutPanelControl2.Name = "flyoutPanelControl2";
        // 
        // layoutControl4
        // 
        resources.ApplyResources(layoutControl4, "layoutControl4");
        layoutControl4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        layoutControl4.Controls.Add(hyperlinkLabelControl1);
        layoutControl4.Controls.Add(lblTrace);
        layoutControl4.Controls.Add(lblVisitGeminiConnected);
        layoutControl4.Controls.Add(lblPermissions);
        layoutControl4.Controls.Add(lblOrganization);
        layoutControl4.Name = "layoutControl4";
        layoutControl4.Root = layoutControlGroup3;
        // 
        // hyperlinkLabelControl1
        // 
        resources.ApplyResources(hyperlinkLabelControl1, "hyperlinkLabelControl1");
        hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
        hyperlinkLabelControl1.StyleController = layoutControl4;
        hyperlinkLabelControl1.Click += new System.EventHandler(hyperlinkLabelControl1_Click);
        // 
        // lblTrace
        // 
        lblTrace.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblTrace.Appearance.Font");
        lblTrace.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblTrace, "lblTrace");
        lblTrace.Name = "lblTrace";
        lblTrace.StyleController = layoutControl4;
        lblTrace.Click += new System.EventHandler(lblTrace_Click);
        // 
        // lblVisitGeminiConnected
        // 
        lblVisitGeminiConnected.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblVisitGeminiConnected.Appearance.Font");
        lblVisitGeminiConnected.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblVisitGeminiConnected, "lblVisitGeminiConnected");
        lblVisitGeminiConnected.Name = "lblVisitGeminiConnected";
        lblVisitGeminiConnected.StyleController = layoutControl4;
        lblVisitGeminiConnected.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(lblVisitGeminiConnected_HyperlinkClick);
        // 
        // lblPermissions
        // 
        lblPermissions.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblPermissions.Appearance.Font");
        lblPermissions.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblPermissions, "lblPermissions");
        lblPermissions.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        lblPermissions.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        lblPermissions.IndentBetweenImageAndText = 3;
        lblPermissions.Name = "lblPermissions";
        lblPermissions.StyleController = layoutControl4;
        // 
        // lblOrganization
        // 
        lblOrganization.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblOrganization.Appearance.Font");
        lblOrganization.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblOrganization, "lblOrganization");
        lblOrganization.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        lblOrganization.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        lblOrganization.IndentBetweenImageAndText = 3;
        lblOrganization.Name = "lblOrganization";
        lblOrganization.StyleController = layoutControl4;
        // 
        // layoutControlGroup3
        // 
        layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup3.GroupBordersVisible = false;
        layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            layoutControlItem13,
            emptySpaceItem3,
            layoutControlItem14,
            layoutControlItem16,
            layoutControlItem15,
            layoutItemSelectOrg
        });
        layoutControlGroup3.Name = "layoutControlGroup3";
        layoutControlGroup3.Size = new System.Drawing.Size(345, 124);
        layoutControlGroup3.TextVisible = false;
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = lblOrganization;
        layoutControlItem13.Location = new System.Drawing.Point(0, 0);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Size = new System.Drawing.Size(230, 20);
        resources.ApplyResources(layoutControlItem13, "layoutControlItem13");
        layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem13.TextVisible = false;
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new System.Drawing.Point(0, 80);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new System.Drawing.Size(325, 24);
        emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.Control = lblPermissions;
        layoutControlItem14.Location = new System.Drawing.Point(0, 20);
        layoutControlItem14.Name = "layoutControlItem14";
        layoutControlItem14.Size = new System.Drawing.Size(325, 20);
        resources.ApplyResources(layoutControlItem14, "layoutControlItem14");
        layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem14.TextVisible = false;
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = lblVisitGeminiConnected;
        layoutControlItem16.Location = new System.Drawing.Point(0, 40);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Size = new System.Drawing.Size(325, 20);
        layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem16.TextVisible = false;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = lblTrace;
        layoutControlItem15.Location = new System.Drawing.Point(0, 60);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new System.Drawing.Size(325, 20);
        layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem15.TextVisible = false;
        // 
        // layoutItemSelectOrg
        // 
        layoutItemSelectOrg.Control = hyperlinkLabelControl1;
        layoutItemSelectOrg.Location = new System.Drawing.Point(230, 0);
        layoutItemSelectOrg.Name = "layoutItemSelectOrg";
        layoutItemSelectOrg.Size = new System.Drawing.Size(95, 20);
        layoutItemSelectOrg.TextSize = new System.Drawing.Size(0, 0);
        layoutItemSelectOrg.TextVisible = false;
        layoutItemSelectOrg.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // btnGeminiConnected
        // 
        btnGeminiConnected.Appearance.Image = (System.Drawing.Image)resources.GetObject("btnGeminiConnected.Appearance.Image");
        btnGeminiConnected.Appearance.Options.UseImage = true;
        btnGeminiConnected.Cursor = System.Windows.Forms.Cursors.Hand;
        btnGeminiConnected.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnGeminiConnected.ImageOptions.Image");
        resources.ApplyResources(btnGeminiConnected, "btnGeminiConnected");
        btnGeminiConnected.Name = "btnGeminiConnected";
        btnGeminiConnected.StyleController = layoutControl1;
        btnGeminiConnected.Click += new System.EventHandler(btnGeminiConnected_Click);
        // 
        // layoutControl1
        // 
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Controls.Add(warnSvc);
        layoutControl1.Controls.Add(picLogo);
        layoutControl1.Controls.Add(btnGeminiConnected);
        layoutControl1.Controls.Add(btnSwtichUser);
        layoutControl1.Controls.Add(lblFullname);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // warnSvc
        // 
        resources.ApplyResources(warnSvc, "warnSvc");
        warnSvc.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("warnSvc.ImageOptions.Image");
        warnSvc.Name = "warnSvc";
        warnSvc.StyleController = layoutControl1;
        // 
        // picLogo
        // 
        resources.ApplyResources(picLogo, "picLogo");
        picLogo.Name = "picLogo";
        picLogo.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("picLogo.Properties.Appearance.BackColor");
        picLogo.Properties.Appearance.Options.UseBackColor = true;
        picLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        picLogo.Properties.NullText = resources.GetString("picLogo.Properties.NullText");
        picLogo.Properties.ReadOnly = true;
        picLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        picLogo.Properties.ShowMenu = false;
        picLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
        picLogo.StyleController = layoutControl1;
        // 
        // btnSwtichUser
        // 
        btnSwtichUser.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnSwtichUser.Appearance.Font");
        btnSwtichUser.Appearance.Image = (System.Drawing.Image)resources.GetObject("btnSwtichUser.Appearance.Image");
        btnSwtichUser.Appearance.Options.UseFont = true;
        btnSwtichUser.Appearance.Options.UseImage = true;
        btnSwtichUser.Cursor = System.Windows.Forms.Cursors.Hand;
        btnSwtichUser.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSwtichUser.ImageOptions.Image");
        resources.ApplyResources(btnSwtichUser, "btnSwtichUser");
        btnSwtichUser.Name = "btnSwtichUser";
        btnSwtichUser.StyleController = layoutControl1;
        btnSwtichUser.Click += new System.EventHandler(btnSwitchUser_Click);
        // 
        // lblFullname
        // 
        lblFullname.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblFullname.Appearance.Font");
        lblFullname.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblFullname, "lblFullname");
        lblFullname.Name = "lblFullname";
        lblFullname.StyleController = layoutControl1;
        lblFullname.Tag = "";
        // 
        // layoutControlGroup1
        // 
        resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            emptySpaceItem1,
            layoutControlItem2,
            layoutControlItem8,
            layoutControlItem12,
            layoutControlItem10,
            layoutControlItem17
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup1.Size = new System.Drawing.Size(680, 40);
        layoutControlGroup1.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
        emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(391, 40);
        emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = lblFullname;
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.Location = new System.Drawing.Point(543, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 14, 2);
        layoutControlItem2.Size = new System.Drawing.Size(65, 40);
        layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = btnSwtichUser;
        layoutControlItem8.Location = new System.Drawing.Point(608, 0);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new System.Drawing.Size(36, 40);
        layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem8.TextVisible = false;
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = btnGeminiConnected;
        layoutControlItem12.Location = new System.Drawing.Point(644, 0);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Size = new System.Drawing.Size(36, 40);
        layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem12.TextVisible = false;
        layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = picLogo;
        layoutControlItem10.Location = new System.Drawing.Point(433, 0);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
        layoutControlItem10.Size = new System.Drawing.Size(110, 40);
        layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlItem17
        // 
        resources.ApplyResources(layoutControlItem17, "layoutControlItem17");
        layoutControlItem17.Control = warnSvc;
        layoutControlItem17.Location = new System.Drawing.Point(391, 0);
        layoutControlItem17.Name = "layoutControlItem17";
        layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 10, 3, 0);
        layoutControlItem17.Size = new System.Drawing.Size(42, 40);
        layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem17.TextVisible = false;
        // 
        // flyoutPanel1
        // 
        resources.ApplyResources(flyoutPanel1, "flyoutPanel1");
        flyoutPanel1.Controls.Add(labelControl3);
        flyoutPanel1.Controls.Add(flyoutPanelControl1);
        flyoutPanel1.Name = "flyoutPanel1";
        flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
        flyoutPanel1.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
        flyoutPanel1.Options.CloseOnOuterClick = true;
        flyoutPanel1.Options.VertIndent = 30;
        flyoutPanel1.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[]
        {
            new DevExpress.Utils.PeekFormButton(resources.GetString("flyoutPanel1.OptionsButtonPanel.Buttons"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons1"), buttonImageOptions3, (DevExpress.XtraBars.Docking2010.ButtonStyle)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons2"), resources.GetString("flyoutPanel1.OptionsButtonPanel.Buttons3"), (int)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons4"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons5"), (DevExpress.Utils.SuperToolTip)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons6"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons7"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons8"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons9"), resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons10"), (int)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons11"), (bool)resources.GetObject("flyoutPanel1.OptionsButtonPanel.Buttons12"))
        });
        flyoutPanel1.OptionsButtonPanel.ShowButtonPanel = true;
        flyoutPanel1.OwnerControl = btnSwtichUser;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl3.Appearance.Font");
        labelControl3.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl3, "labelControl3");
        labelControl3.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        labelControl3.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        labelControl3.IndentBetweenImageAndText = 5;
        labelControl3.Name = "labelControl3";
        // 
        // flyoutPanelControl1
        // 
        flyoutPanelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("flyoutPanelControl1.Appearance.BackColor");
        flyoutPanelControl1.Appearance.Options.UseBackColor = true;
        resources.ApplyResources(flyoutPanelControl1, "flyoutPanelControl1");
        flyoutPanelControl1.Controls.Add(layoutControl3);
        flyoutPanelControl1.FlyoutPanel = flyoutPanel1;
        flyoutPanelControl1.Name = "flyoutPanelControl1";
        // 
        // layoutControl3
        // 
        resources.ApplyResources(layoutControl3, "layoutControl3");
        layoutControl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        layoutControl3.Controls.Add(editLogo);
        layoutControl3.Controls.Add(lblTenant);
        layoutControl3.Controls.Add(lblUsername);
        layoutControl3.Name = "layoutControl3";
        layoutControl3.Root = Root;
        // 
        // editLogo
        // 
        resources.ApplyResources(editLogo, "editLogo");
        editLogo.Name = "editLogo";
        editLogo.Properties.AllowFocused = false;
        editLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        editLogo.Properties.NullText = resources.GetString("editLogo.Properties.NullText");
        editLogo.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        editLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        editLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
        editLogo.StyleController = layoutControl3;
        // 
        // lblTenant
        // 
        lblTenant.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblTenant.Appearance.Font");
        lblTenant.Appearance.Options.UseFont = true;
        lblTenant.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        resources.ApplyResources(lblTenant, "lblTenant");
        lblTenant.Name = "lblTenant";
        lblTenant.StyleController = layoutControl3;
        // 
        // lblUsername
        // 
        lblUsername.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblUsername.Appearance.Font");
        lblUsername.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("lblUsername.Appearance.ForeColor");
        lblUsername.Appearance.Options.UseFont = true;
        lblUsername.Appearance.Options.UseForeColor = true;
        resources.ApplyResources(lblUsername, "lblUsername");
        lblUsername.Name = "lblUsername";
        lblUsername.StyleController = layoutControl3;
        lblUsername.Tag = "";
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            layoutControlItem7,
            lblFullname2,
            layoutControlItem1,
            layoutControlItem9
        });
        Root.Name = "Root";
        Root.Size = new System.Drawing.Size(347, 126);
        Root.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = lblTenant;
        layoutControlItem7.Location = new System.Drawing.Point(0, 0);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new System.Drawing.Size(327, 20);
        layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // lblFullname2
        // 
        lblFullname2.AllowHotTrack = false;
        lblFullname2.AppearanceItemCaption.Font = (System.Drawing.Font)resources.GetObject("lblFullname2.AppearanceItemCaption.Font");
        lblFullname2.AppearanceItemCaption.Options.UseFont = true;
        lblFullname2.Location = new System.Drawing.Point(0, 20);
        lblFullname2.Name = "lblFullname2";
        lblFullname2.Size = new System.Drawing.Size(327, 17);
        resources.ApplyResources(lblFullname2, "lblFullname2");
        lblFullname2.TextSize = new System.Drawing.Size(54, 13);
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = lblUsername;
        layoutControlItem1.Location = new System.Drawing.Point(0, 37);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(327, 20);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = editLogo;
        layoutControlItem9.Location = new System.Drawing.Point(0, 57);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
        layoutControlItem9.Size = new System.Drawing.Size(327, 49);
        layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem9.TextVisible = false;
        // 
        // recentItemControl3
        // 
        recentItemControl3.Appearances.RecentItemControl.BackColor = (System.Drawing.Color)resources.GetObject("recentItemControl3.Appearances.RecentItemControl.BackColor");
        recentItemControl3.Appearances.RecentItemControl.Options.UseBackColor = true;
        recentItemControl3.Appearances.Title.Font = (System.Drawing.Font)resources.GetObject("recentItemControl3.Appearances.Title.Font");
        recentItemControl3.Appearances.Title.ForeColor = (System.Drawing.Color)resources.GetObject("recentItemControl3.Appearances.Title.ForeColor");
        recentItemControl3.Appearances.Title.Options.UseFont = true;
        recentItemControl3.Appearances.Title.Options.UseForeColor = true;
        recentItemControl3.DefaultContentPanel = recentStackProjects;
        resources.ApplyResources(recentItemControl3, "recentItemControl3");
        recentItemControl3.MainPanel = recentStackPanel3;
        recentItemControl3.Name = "recentItemControl3";
        recentItemControl3.SelectedTab = null;
        recentItemControl3.ShowSplitter = false;
        recentItemControl3.SplitterPosition = 0;
        recentItemControl3.TitlePadding = new System.Windows.Forms.Padding(30, 20, 0, 0);
        // 
        // recentStackProjects
        // 
        recentStackProjects.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("recentStackProjects.Appearance.BackColor");
        recentStackProjects.Appearance.Font = (System.Drawing.Font)resources.GetObject("recentStackProjects.Appearance.Font");
        recentStackProjects.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("recentStackProjects.Appearance.ForeColor");
        recentStackProjects.Appearance.Options.UseBackColor = true;
        recentStackProjects.Appearance.Options.UseFont = true;
        recentStackProjects.Appearance.Options.UseForeColor = true;
        resources.ApplyResources(recentStackProjects, "recentStackProjects");
        recentStackProjects.CaptionToContentIndent = 10;
        recentStackProjects.Name = "recentStackProjects";
        recentStackProjects.ShowCaption = false;
        // 
        // recentStackPanel3
        // 
        recentStackPanel3.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("recentStackPanel3.Appearance.BackColor");
        recentStackPanel3.Appearance.Options.UseBackColor = true;
        recentStackPanel3.Name = "recentStackPanel3";
        // 
        // labelControl1
        // 
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        // 
        // labelControl7
        // 
        labelControl7.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl7.Appearance.Font");
        labelControl7.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl7.Appearance.ForeColor");
        labelControl7.Appearance.Options.UseFont = true;
        labelControl7.Appearance.Options.UseForeColor = true;
        labelControl7.Appearance.Options.UseImage = true;
        labelControl7.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        labelControl7.IndentBetweenImageAndText = 5;
        resources.ApplyResources(labelControl7, "labelControl7");
        labelControl7.Name = "labelControl7";
        // 
        // picFB
        // 
        resources.ApplyResources(picFB, "picFB");
        picFB.Cursor = System.Windows.Forms.Cursors.Hand;
        picFB.Name = "picFB";
        picFB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        picFB.Properties.ReadOnly = true;
        picFB.Properties.ShowMenu = false;
        picFB.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        picFB.Click += new System.EventHandler(picFB_Click);
        // 
        // picLI
        // 
        resources.ApplyResources(picLI, "picLI");
        picLI.Cursor = System.Windows.Forms.Cursors.Hand;
        picLI.Name = "picLI";
        picLI.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        picLI.Properties.ReadOnly = true;
        picLI.Properties.ShowMenu = false;
        picLI.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        picLI.Click += new System.EventHandler(picLI_Click);
        // 
        // layoutControl2
        // 
        resources.ApplyResources(layoutControl2, "layoutControl2");
        layoutControl2.Controls.Add(infoPhone);
        layoutControl2.Controls.Add(emaillSupport);
        layoutControl2.Controls.Add(supportPhone);
        layoutControl2.Controls.Add(labelControl2);
        layoutControl2.Controls.Add(emailInfo);
        layoutControl2.Name = "layoutControl2";
        layoutControl2.Root = layoutControlGroup2;
        // 
        // infoPhone
        // 
        resources.ApplyResources(infoPhone, "infoPhone");
        infoPhone.Name = "infoPhone";
        infoPhone.StyleController = layoutControl2;
        // 
        // emaillSupport
        // 
        emaillSupport.Appearance.Font = (System.Drawing.Font)resources.GetObject("emaillSupport.Appearance.Font");
        emaillSupport.Appearance.Options.UseFont = true;
        emaillSupport.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(emaillSupport, "emaillSupport");
        emaillSupport.Name = "emaillSupport";
        emaillSupport.StyleController = layoutControl2;
        emaillSupport.Click += new System.EventHandler(lblEmailSupport_Click_1);
        // 
        // supportPhone
        // 
        resources.ApplyResources(supportPhone, "supportPhone");
        supportPhone.Name = "supportPhone";
        supportPhone.StyleController = layoutControl2;
        // 
        // labelControl2
        // 
        resources.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Name = "labelControl2";
        labelControl2.StyleController = layoutControl2;
        // 
        // emailInfo
        // 
        emailInfo.Appearance.Font = (System.Drawing.Font)resources.GetObject("emailInfo.Appearance.Font");
        emailInfo.Appearance.Options.UseFont = true;
        emailInfo.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(emailInfo, "emailInfo");
        emailInfo.Name = "emailInfo";
        emailInfo.StyleController = layoutControl2;
        emailInfo.Click += new System.EventHandler(lblEmailSupport_Click);
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
        layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup2.GroupBordersVisible = false;
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            layoutControlItem4,
            layoutControlItem5,
            emptySpaceItem2,
            layoutControlItem3,
            layoutControlItem11,
            layoutControlItem6
        });
        layoutControlGroup2.Name = "Root";
        layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup2.Size = new System.Drawing.Size(800, 20);
        layoutControlGroup2.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = emailInfo;
        layoutControlItem4.Location = new System.Drawing.Point(521, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
        layoutControlItem4.Size = new System.Drawing.Size(84, 20);
        layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = labelControl2;
        layoutControlItem5.Location = new System.Drawing.Point(304, 0);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
        layoutControlItem5.Size = new System.Drawing.Size(125, 20);
        layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem5.TextVisible = false;
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new System.Drawing.Size(304, 20);
        emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = supportPhone;
        layoutControlItem3.Location = new System.Drawing.Point(605, 0);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
        layoutControlItem3.Size = new System.Drawing.Size(92, 20);
        layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = emaillSupport;
        layoutControlItem11.Location = new System.Drawing.Point(697, 0);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
        layoutControlItem11.Size = new System.Drawing.Size(103, 20);
        layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = infoPhone;
        layoutControlItem6.Location = new System.Drawing.Point(429, 0);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
        layoutControlItem6.Size = new System.Drawing.Size(92, 20);
        layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem6.TextVisible = false;
        // 
        // recentItemControl1
        // 
        recentItemControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        recentItemControl1.DefaultContentPanel = recentStackStart;
        resources.ApplyResources(recentItemControl1, "recentItemControl1");
        recentItemControl1.MainPanel = recentStackHidden;
        recentItemControl1.Name = "recentItemControl1";
        recentItemControl1.SelectedTab = null;
        recentItemControl1.ShowSplitter = false;
        recentItemControl1.ShowTitle = false;
        recentItemControl1.SplitterPosition = 0;
        // 
        // recentStackStart
        // 
        recentStackStart.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[]
        {
            recentPinItem7,
            recentSeparatorItem2,
            recentPinItem1,
            recentPinItem2,
            recentSeparatorItem3,
            recentPinItem3,
            recentPinItem6,
            recentSeparatorItem4,
            recentPinItem8
        });
        recentStackStart.Name = "recentStackStart";
        // 
        // recentPinItem7
        // 
        resources.ApplyResources(recentPinItem7, "recentPinItem7");
        recentPinItem7.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem7.ImageOptions.ItemNormal.Image");
        recentPinItem7.Name = "recentPinItem7";
        recentPinItem7.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem7.ShowDescription = false;
        recentPinItem7.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentSeparatorItem2
        // 
        recentSeparatorItem2.Name = "recentSeparatorItem2";
        // 
        // recentPinItem1
        // 
        resources.ApplyResources(recentPinItem1, "recentPinItem1");
        recentPinItem1.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem1.ImageOptions.ItemNormal.Image");
        recentPinItem1.Name = "recentPinItem1";
        recentPinItem1.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem1.ShowDescription = false;
        recentPinItem1.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentPinItem2
        // 
        resources.ApplyResources(recentPinItem2, "recentPinItem2");
        recentPinItem2.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem2.ImageOptions.ItemNormal.Image");
        recentPinItem2.Name = "recentPinItem2";
        recentPinItem2.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem2.ShowDescription = false;
        recentPinItem2.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentSeparatorItem3
        // 
        recentSeparatorItem3.Name = "recentSeparatorItem3";
        // 
        // recentPinItem3
        // 
        resources.ApplyResources(recentPinItem3, "recentPinItem3");
        recentPinItem3.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem3.ImageOptions.ItemNormal.Image");
        recentPinItem3.Name = "recentPinItem3";
        recentPinItem3.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem3.ShowDescription = false;
        recentPinItem3.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentPinItem6
        // 
        resources.ApplyResources(recentPinItem6, "recentPinItem6");
        recentPinItem6.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem6.ImageOptions.ItemNormal.Image");
        recentPinItem6.Name = "recentPinItem6";
        recentPinItem6.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem6.ShowDescription = false;
        recentPinItem6.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentSeparatorItem4
        // 
        recentSeparatorItem4.Name = "recentSeparatorItem4";
        // 
        // recentPinItem8
        // 
        resources.ApplyResources(recentPinItem8, "recentPinItem8");
        recentPinItem8.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("recentPinItem8.ImageOptions.ItemNormal.Image");
        recentPinItem8.Name = "recentPinItem8";
        recentPinItem8.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        recentPinItem8.ShowDescription = false;
        recentPinItem8.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(Register_ItemClick);
        // 
        // recentStackHidden
        // 
        recentStackHidden.CaptionToContentIndent = 5;
        recentStackHidden.Name = "recentStackHidden";
        // 
        // recentItemControl2
        // 
        resources.ApplyResources(recentItemControl2, "recentItemControl2");
        recentItemControl2.Controls.Add(recentControlItemControlContainer1);
        recentItemControl2.DefaultContentPanel = recentStackPanel2;
        recentItemControl2.MainPanel = recentStackPanel1;
        recentItemControl2.Name = "recentItemControl2";
        recentItemControl2.SelectedTab = null;
        recentItemControl2.ShowSplitter = false;
        recentItemControl2.ShowTitle = false;
        recentItemControl2.SplitterPosition = 220;
        // 
        // recentControlItemControlContainer1
        // 
        recentControlItemControlContainer1.Controls.Add(flyoutConflicts);
        recentControlItemControlContainer1.Controls.Add(btnConflicts);
        recentControlItemControlContainer1.Controls.Add(GeminiConnectedPanel);
        recentControlItemControlContainer1.Controls.Add(flyoutPanel1);
        recentControlItemControlContainer1.Controls.Add(recentItemControl3);
        recentControlItemControlContainer1.Controls.Add(recentItemControl1);
        recentControlItemControlContainer1.Name = "recentControlItemControlContainer1";
        resources.ApplyResources(recentControlItemControlContainer1, "recentControlItemControlContainer1");
        // 
        // flyoutConflicts
        // 
        flyoutConflicts.Controls.Add(flyoutPanelControl3);
        resources.ApplyResources(flyoutConflicts, "flyoutConflicts");
        flyoutConflicts.Name = "flyoutConflicts";
        flyoutConflicts.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
        flyoutConflicts.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
        flyoutConflicts.Options.CloseOnOuterClick = true;
        flyoutConflicts.Options.VertIndent = 32;
        flyoutConflicts.OwnerControl = btnConflicts;
        // 
        // flyoutPanelControl3
        // 
        flyoutPanelControl3.Controls.Add(recentItemControl4);
        resources.ApplyResources(flyoutPanelControl3, "flyoutPanelControl3");
        flyoutPanelControl3.FlyoutPanel = flyoutConflicts;
        flyoutPanelControl3.Name = "flyoutPanelControl3";
        // 
        // recentItemControl4
        // 
        recentItemControl4.Appearances.RecentItemControl.BackColor = (System.Drawing.Color)resources.GetObject("recentItemControl4.Appearances.RecentItemControl.BackColor");
        recentItemControl4.Appearances.RecentItemControl.Options.UseBackColor = true;
        recentItemControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        recentItemControl4.DefaultContentPanel = recentStackConflicts;
        resources.ApplyResources(recentItemControl4, "recentItemControl4");
        recentItemControl4.MainPanel = recentStackPanel4;
        recentItemControl4.Name = "recentItemControl4";
        recentItemControl4.SelectedTab = null;
        recentItemControl4.ShowSplitter = false;
        recentItemControl4.ShowTitle = false;
        recentItemControl4.SplitterPosition = 0;
        // 
        // recentStackConflicts
        // 
        recentStackConflicts.Name = "recentStackConflicts";
        // 
        // recentStackPanel4
        // 
        recentStackPanel4.Name = "recentStackPanel4";
        // 
        // btnConflicts
        // 
        resources.ApplyResources(btnConflicts, "btnConflicts");
        btnConflicts.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("btnConflicts.Appearance.BackColor");
        btnConflicts.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnConflicts.Appearance.Font");
        btnConflicts.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("btnConflicts.Appearance.ForeColor");
        btnConflicts.Appearance.Options.UseBackColor = true;
        btnConflicts.Appearance.Options.UseFont = true;
        btnConflicts.Appearance.Options.UseForeColor = true;
        btnConflicts.Cursor = System.Windows.Forms.Cursors.Hand;
        btnConflicts.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        btnConflicts.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        btnConflicts.IndentBetweenImageAndText = 3;
        btnConflicts.Name = "btnConflicts";
        btnConflicts.Click += new System.EventHandler(btnConflicts_Click);
        // 
        // recentStackPanel2
        // 
        recentStackPanel2.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[]
        {
            recentControlContainerItem1
        });
        recentStackPanel2.Name = "recentStackPanel2";
        recentStackPanel2.PanelPadding = new System.Windows.Forms.Padding(0);
        // 
        // recentControlContainerItem1
        // 
        recentControlContainerItem1.ClientHeight = 688;
        recentControlContainerItem1.ControlContainer = recentControlItemControlContainer1;
        recentControlContainerItem1.FillSpace = true;
        recentControlContainerItem1.Name = "recentControlContainerItem1";
        // 
        // recentStackPanel1
        // 
        recentStackPanel1.CaptionToContentIndent = 0;
        recentStackPanel1.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[]
        {
            btnNewProject,
            btnGeminiProjects,
            btnProjects,
            recentSeparatorItem1,
            btnHelp,
            btnLatestNews,
            btnCourse,
            btnGfb
        });
        recentStackPanel1.Name = "recentStackPanel1";
        recentStackPanel1.PanelPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        // 
        // btnNewProject
        // 
        resources.ApplyResources(btnNewProject, "btnNewProject");
        btnNewProject.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnNewProject.ImageOptions.ItemNormal.Image");
        btnNewProject.Name = "btnNewProject";
        btnNewProject.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnNewProject.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnNewProject_ItemClick);
        // 
        // btnGeminiProjects
        // 
        resources.ApplyResources(btnGeminiProjects, "btnGeminiProjects");
        btnGeminiProjects.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnGeminiProjects.ImageOptions.ItemNormal.Image");
        btnGeminiProjects.Name = "btnGeminiProjects";
        btnGeminiProjects.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        // 
        // btnProjects
        // 
        resources.ApplyResources(btnProjects, "btnProjects");
        btnProjects.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnProjects.ImageOptions.ItemNormal.Image");
        btnProjects.Name = "btnProjects";
        btnProjects.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnProjects.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnProjects_ItemClick);
        // 
        // recentSeparatorItem1
        // 
        recentSeparatorItem1.Name = "recentSeparatorItem1";
        // 
        // btnHelp
        // 
        resources.ApplyResources(btnHelp, "btnHelp");
        btnHelp.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnHelp.ImageOptions.ItemNormal.Image");
        btnHelp.Name = "btnHelp";
        btnHelp.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnHelp.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnHelp_ItemClick);
        // 
        // btnLatestNews
        // 
        resources.ApplyResources(btnLatestNews, "btnLatestNews");
        btnLatestNews.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnLatestNews.ImageOptions.ItemNormal.Image");
        btnLatestNews.Name = "btnLatestNews";
        btnLatestNews.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnLatestNews.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnLatestNews_ItemClick);
        // 
        // btnCourse
        // 
        resources.ApplyResources(btnCourse, "btnCourse");
        btnCourse.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnCourse.ImageOptions.ItemNormal.Image");
        btnCourse.Name = "btnCourse";
        btnCourse.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnCourse.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnCourse_ItemClick);
        // 
        // btnGfb
        // 
        resources.ApplyResources(btnGfb, "btnGfb");
        btnGfb.ImageOptions.ItemNormal.Image = (System.Drawing.Image)resources.GetObject("btnGfb.ImageOptions.ItemNormal.Image");
        btnGfb.Name = "btnGfb";
        btnGfb.PinButtonVisibility = DevExpress.XtraBars.Ribbon.RecentPinButtonVisibility.Never;
        btnGfb.ItemClick += new DevExpress.XtraBars.Ribbon.RecentItemEventHandler(btnGfb_ItemClick);
        // 
        // picTW
        // 
        resources.ApplyResources(picTW, "picTW");
        picTW.Cursor = System.Windows.Forms.Cursors.Hand;
        picTW.Name = "picTW";
        picTW.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        picTW.Properties.ReadOnly = true;
        picTW.Properties.ShowMenu = false;
        picTW.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        picTW.Click += new System.EventHandler(picTW_Click);
        // 
        // picMisazo
        // 
        resources.ApplyResources(picMisazo, "picMisazo");
        picMisazo.Cursor = System.Windows.Forms.Cursors.Hand;
        picMisazo.Name = "picMisazo";
        picMisazo.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("picMisazo.Properties.Appearance.BackColor");
        picMisazo.Properties.Appearance.Options.UseBackColor = true;
        picMisazo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        picMisazo.Properties.ReadOnly = true;
        picMisazo.Properties.ShowMenu = false;
        picMisazo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
        picMisazo.Click += new System.EventHandler(picMisazo_Click);
        // 
        // StartPageView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(picMisazo);
        Controls.Add(picTW);
        Controls.Add(picLI);
        Controls.Add(picFB);
        Controls.Add(recentItemControl2);
        Controls.Add(layoutControl2);
        Controls.Add(layoutControl1);
        Controls.Add(labelControl7);
        Controls.Add(labelControl1);
        Name = "StartPageView";
        ((System.ComponentModel.ISupportInitialize)GeminiConnectedPanel).EndInit();
        GeminiConnectedPanel.ResumeLayout(false);
        GeminiConnectedPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl2).EndInit();
        flyoutPanelControl2.ResumeLayout(false);
        flyoutPanelControl2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl4).EndInit();
        layoutControl4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutItemSelectOrg).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)picLogo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
        ((System.ComponentModel.ISupportInitialize)flyoutPanel1).EndInit();
        flyoutPanel1.ResumeLayout(false);
        flyoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl1).EndInit();
        flyoutPanelControl1.ResumeLayout(false);
        flyoutPanelControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
        layoutControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)editLogo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)lblFullname2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl3).EndInit();
        ((System.ComponentModel.ISupportInitialize)picFB.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)picLI.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
        layoutControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)recentItemControl2).EndInit();
        recentItemControl2.ResumeLayout(false);
        recentControlItemControlContainer1.ResumeLayout(false);
        recentControlItemControlContainer1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)flyoutConflicts).EndInit();
        flyoutConflicts.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)flyoutPanelControl3).EndInit();
        flyoutPanelControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)recentItemControl4).EndInit();
        ((System.ComponentModel.ISupportInitialize)picTW.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)picMisazo.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
