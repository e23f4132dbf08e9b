using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple;

/// <summary>
/// The form of an addition under a simple contract: description, the two letter fields and the
/// delivery term picked from the saved terms. Each change is saved through the command.
/// </summary>
[Localization("d4e5f6a7-b8c9-40d1-9e2f-3a4b5c6d7e8f")]
public class SimpleView : UserControlWithProgressBar, ISimpleView, IAddition
{
    private ISimpleViewCommand _command;
    private Domain.Entities.Addition? _addition;
    private bool _loading;

    private readonly MemoEdit memoDescription = new() { Location = new System.Drawing.Point(130, 12), Width = 300, Height = 80 };
    private readonly TextEdit txtLetter1 = new() { Location = new System.Drawing.Point(130, 100), Width = 300 };
    private readonly TextEdit txtLetter2 = new() { Location = new System.Drawing.Point(130, 128), Width = 300 };
    private readonly LookUpEdit lookUpTerm = new() { Location = new System.Drawing.Point(130, 156), Width = 300 };

    public SimpleView(ISimpleViewCommand command)
    {
        _command = command;

        lookUpTerm.Properties.DisplayMember = "Name";
        lookUpTerm.Properties.ValueMember = "Name";
        Controls.Add(new LabelControl { Text = "Description", Location = new System.Drawing.Point(12, 15) });
        Controls.Add(new LabelControl { Text = "Letter 1", Location = new System.Drawing.Point(12, 103) });
        Controls.Add(new LabelControl { Text = "Letter 2", Location = new System.Drawing.Point(12, 131) });
        Controls.Add(new LabelControl { Text = Resources.DeliveryTerms, Location = new System.Drawing.Point(12, 159) });
        Controls.AddRange(new Control[] { memoDescription, txtLetter1, txtLetter2, lookUpTerm });

        memoDescription.OnAsyncEditValueChanged((_, _) =>
            _loading || _addition is null ? Task.CompletedTask : _command.SaveDescriptionTextAsync(memoDescription.Text, memoDescription.Text));
        txtLetter1.OnAsyncEditValueChanged((_, _) => SaveAsync(s => s.Letter1 = txtLetter1.Text));
        txtLetter2.OnAsyncEditValueChanged((_, _) => SaveAsync(s => s.Letter2 = txtLetter2.Text));
        lookUpTerm.OnAsyncEditValueChanged((_, _) => SaveAsync(s => s.DeliveryTerm = lookUpTerm.EditValue as string));
    }

    public void WithCommand(ISimpleViewCommand command) => _command = command;

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        _loading = true;
        try
        {
            await _command.AdditionChangedAsync(addition);
            _addition = addition;
            lookUpTerm.Properties.DataSource = await _command.GetTermsAsync();
            memoDescription.Text = addition?.DescriptionText?.Plain;
            txtLetter1.Text = addition?.AdditionSimple?.Letter1;
            txtLetter2.Text = addition?.AdditionSimple?.Letter2;
            lookUpTerm.EditValue = addition?.AdditionSimple?.DeliveryTerm;
        }
        finally
        {
            _loading = false;
        }
    }

    private Task SaveAsync(Action<AdditionSimple> apply)
    {
        if (_loading || _addition?.AdditionSimple is null)
            return Task.CompletedTask;

        apply(_addition.AdditionSimple);
        return _command.SaveAdditionSimpleAsync();
    }
}
