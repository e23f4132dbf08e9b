using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular;

/// <summary>
/// The form of an ordinary addition: responsible worker, addition group, contract standard and
/// comments. Each change is written to the addition and saved through the command.
/// </summary>
[Localization("c3d4e5f6-a7b8-49c0-8d1e-2f3a4b5c6d7e")]
public class RegularView : UserControlWithProgressBar, IRegularView
{
    private IRegularViewCommand _command;
    private Domain.Entities.Addition? _addition;
    private bool _loading;

    private readonly LookUpWorker lookUpWorker = new() { Location = new System.Drawing.Point(130, 12), Width = 300 };
    private readonly LookUpEdit lookUpGroup = new() { Location = new System.Drawing.Point(130, 40), Width = 300 };
    private readonly LookUpEdit lookUpStandard = new() { Location = new System.Drawing.Point(130, 68), Width = 300 };
    private readonly MemoEdit memoComments = new() { Location = new System.Drawing.Point(130, 96), Width = 300, Height = 80 };

    public RegularView(IRegularViewCommand command)
    {
        _command = command;

        foreach (var edit in new LookUpEdit[] { lookUpGroup, lookUpStandard })
        {
            edit.Properties.DisplayMember = "Name";
            edit.Properties.ValueMember = "Id";
        }
        Controls.Add(new LabelControl { Text = "Worker", Location = new System.Drawing.Point(12, 15) });
        Controls.Add(new LabelControl { Text = "Group", Location = new System.Drawing.Point(12, 43) });
        Controls.Add(new LabelControl { Text = Resources.ContractStandard, Location = new System.Drawing.Point(12, 71) });
        Controls.Add(new LabelControl { Text = "Comments", Location = new System.Drawing.Point(12, 99) });
        Controls.AddRange(new Control[] { lookUpWorker, lookUpGroup, lookUpStandard, memoComments });

        lookUpWorker.OnAsyncEditValueChanged((_, _) => SaveAsync(a => a.WorkerId = lookUpWorker.EditValue as Guid?));
        lookUpGroup.OnAsyncEditValueChanged((_, _) => SaveAsync(a => a.AdditionGroupId = lookUpGroup.EditValue as Guid?));
        lookUpStandard.OnAsyncEditValueChanged((_, _) => SaveAsync(a => a.AdditionRegular.ContractStandardId = lookUpStandard.EditValue as Guid?));
        memoComments.OnAsyncEditValueChanged((_, _) => SaveAsync(a => a.AdditionRegular.Comments = memoComments.Text));
    }

    public void WithCommand(IRegularViewCommand command) => _command = command;

    public ILookUpWorker LookUpWorker => lookUpWorker;

    public List<AdditionGroup> AdditionGroups
    {
        get => lookUpGroup.Properties.DataSource as List<AdditionGroup> ?? [];
        set
        {
            lookUpGroup.Properties.DataSource = value;
            lookUpGroup.Enabled = _command.UseAdditionGroups();
        }
    }

    public async Task SetAdditionAsync(Domain.Entities.Addition addition)
    {
        _loading = true;
        try
        {
            await _command.AdditionChangedAsync(addition);
            _addition = addition;
            lookUpStandard.Properties.DataSource = await _command.GetContractStandardsAsync();
            lookUpWorker.EditValue = addition?.WorkerId;
            lookUpGroup.EditValue = addition?.AdditionGroupId;
            lookUpStandard.EditValue = addition?.AdditionRegular?.ContractStandardId;
            memoComments.Text = addition?.AdditionRegular?.Comments;
        }
        finally
        {
            _loading = false;
        }
    }

    private Task SaveAsync(Action<Domain.Entities.Addition> apply)
    {
        if (_loading || _addition?.AdditionRegular is null)
            return Task.CompletedTask;

        apply(_addition);
        return _command.SaveAdditionRegularAsync();
    }
}
