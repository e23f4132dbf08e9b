/*
 * Warning memo dialog that also calls CreateButtons for Yes and No, after the base constructor's
 * OK and Save setup.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls;

public class YesNoWarningMemo : WarningMemo
{
    #region Public methods
    public YesNoWarningMemo()
    {
        CreateButtons([DialogResult.Yes, DialogResult.No], _ => { });
    }
    #endregion
}
