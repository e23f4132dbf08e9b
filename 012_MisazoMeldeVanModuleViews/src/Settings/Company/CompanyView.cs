/*
 * Builds the company settings form in code: label and editor pairs stacked down a panel, with a
 * save button docked underneath. Every editor is bound to one company property through a single
 * shared BindingSource. Assigning Company swaps that source's data, so all editors show the new
 * object at once and edits flow back into it. Save first asks the command for the company settings
 * write right, then runs the command's save under the progress bar.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.Company;

/// <summary>
/// The screen for ICompanyView: one editor for each member of the company that the reports and the
/// NS 3459 export read, bound to the company through a BindingSource; Save goes to the command the
/// presenter passes in WithCommand. The place is set by the presenter from the postal code, so it
/// is shown read-only.
/// </summary>
public class CompanyView : UserControlWithProgressBar, ICompanyView
{
    private ICompanyViewCommand _command;
    /// <summary>
    /// Starting with the type as data source lets the bindings be created against its property
    /// names before any company object exists.
    /// </summary>
    private readonly BindingSource bindSrcCompany = new() { DataSource = typeof(Domain.Entities.Company) };

    public CompanyView(ICompanyViewCommand command)
    {
        _command = command;
        var panel = new PanelControl { Dock = DockStyle.Fill };
        var place = new TextEdit();
        place.Properties.ReadOnly = true;
        var logoAlignment = new ComboBoxEdit();
        // The items are the enum values themselves, so the bound property receives a
        // LogoAlignment.
        logoAlignment.Properties.Items.AddRange(new object[] { LogoAlignment.Left, LogoAlignment.Middle, LogoAlignment.Right });
        var industrialSector = new ComboBoxEdit();
        industrialSector.Properties.Items.Add("Offentlig");
        // Running vertical offset. Each row starts at y, and the next starts 6 pixels below the
        // editor; an editor 20 pixels high at y 8 puts the next row at 34.
        var y = 8;
        foreach (var (caption, editor, member) in new (string, BaseEdit, string)[]
                 {
                     (Resources.Name, new TextEdit(), nameof(Domain.Entities.Company.Name)),
                     (Resources.Address, new TextEdit(), nameof(Domain.Entities.Company.Address)),
                     (Resources.ZipCode, new TextEdit(), nameof(Domain.Entities.Company.Zip)),
                     (Resources.Place, place, nameof(Domain.Entities.Company.Place)),
                     (Resources.Phone, new TextEdit(), nameof(Domain.Entities.Company.Phone)),
                     (Resources.EMail, new TextEdit(), nameof(Domain.Entities.Company.Email)),
                     (Resources.Web, new TextEdit(), nameof(Domain.Entities.Company.Url)),
                     (Resources.OrgNo, new TextEdit(), nameof(Domain.Entities.Company.RegistryNumber)),
                     (Resources.IndustrialSector, industrialSector, nameof(Domain.Entities.Company.IndustrialSector)),
                     (Resources.LogoAlignment, logoAlignment, nameof(Domain.Entities.Company.LogoAlignment)),
                     (Resources.Logo, new PictureEdit { Height = 80 }, nameof(Domain.Entities.Company.Logo)),
                     (Resources.Footer, new PictureEdit { Height = 80 }, nameof(Domain.Entities.Company.Footer)),
                 })
        {
            // The label sits 3 pixels lower than its editor so its text lines up with the editor's
            // text.
            panel.Controls.Add(new LabelControl { Text = caption, Location = new System.Drawing.Point(8, y + 3), Width = 120 });
            editor.Location = new System.Drawing.Point(136, y);
            editor.Width = 320;
            // The fourth argument turns formatting on, so the binding converts between the
            // property's type and the editor's value.
            editor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCompany, member, true));
            panel.Controls.Add(editor);
            y += editor.Height + 6;
        }

        var save = new SimpleButton { Dock = DockStyle.Bottom, Text = Resources.Save };
        save.Click += async (_, _) =>
        {
            // Without the write right the click does nothing, and no message is shown.
            if (_command.HasWriteRight(Domain.Enums.Right.SettingsCompany))
                await WithProgressBarAsync(_command.SaveAsync);
        };
        Controls.Add(panel);
        Controls.Add(save);
    }

    public void WithCommand(ICompanyViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public Domain.Entities.Company Company
    {
        // Returns null while the source still holds only the type.
        get => bindSrcCompany.DataSource as Domain.Entities.Company;
        set => bindSrcCompany.DataSource = value;
    }
}
