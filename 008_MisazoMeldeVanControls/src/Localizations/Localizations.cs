/*
 * Seven DevExpress localizer subclasses share one pattern. Each overrides GetLocalizedString to
 * build a resource key from a class-specific prefix and the enum member's name. It then asks the
 * shared Localizer.Instance for that key in the current UI culture. When the lookup reports
 * failure, it falls back to the base localizer's built-in text. Because the culture is read on
 * every call, a change to CurrentUICulture affects the next string requested.
 */
using System.Globalization;
using DevExpress.Dialogs.Core.Localization;

namespace Misazo.MeldeVan.Controls.Localizations
{
	public class DialogsCoreLocalizationRes : DialogsLocalizer
	{
		public override string GetLocalizedString(DialogsStringId id)
		{
			// id.ToString() yields the enum member name, so a member named Foo becomes
			// "DialogsCoreLocalizationRes.DialogsStringId.Foo"; the prefix keeps keys apart from
			// other localizers' enums that may share member names.
			var resName = string.Concat("DialogsCoreLocalizationRes.DialogsStringId.", id.ToString());
			// On a false result resValue is not used and the base DevExpress string is returned
			// instead.
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraBarsDockingLocalizationRes : DevExpress.XtraBars.Docking.DockManagerResXLocalizer
	{
		public override string GetLocalizedString(DevExpress.XtraBars.Docking.DockManagerStringId id)
		{
			// Same key scheme with its own prefix, so docking strings live in a separate key
			// range.
			var resName = string.Concat("XtraBarsDockingLocalizationRes.DockManagerStringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraEditorsLocalizationRes : DevExpress.XtraEditors.Controls.Localizer
	{
		public override string GetLocalizedString(DevExpress.XtraEditors.Controls.StringId id)
		{
			// Prefix for editor strings; a missing entry falls back to the base editors localizer.
			var resName = string.Concat("XtraEditorsLocalizationRes.StringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraGridLocalizationRes : DevExpress.XtraGrid.Localization.GridLocalizer
	{
		public override string GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId id)
		{
			// Grid strings use the GridStringId prefix; an untranslated id keeps the base grid
			// text.
			var resName = string.Concat("XtraGridLocalizationRes.GridStringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraPrintingLocalizationRes : DevExpress.XtraPrinting.Localization.PreviewLocalizer
	{
		public override string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id)
		{
			// Print preview ids resolve under this prefix, with the base preview text as fallback.
			var resName = string.Concat("XtraPrintingLocalizationRes.PreviewStringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraTreeListLocalizationRes : DevExpress.XtraTreeList.Localization.TreeListLocalizer
	{
		public override string GetLocalizedString(DevExpress.XtraTreeList.Localization.TreeListStringId id)
		{
			// Tree list keys follow the same prefix-plus-member-name pattern.
			var resName = string.Concat("XtraTreeListLocalizationRes.TreeListStringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}

	public class XtraWizardLocalizationRes : DevExpress.XtraWizard.Localization.WizardLocalizer
	{
		public override string GetLocalizedString(DevExpress.XtraWizard.Localization.WizardStringId id)
		{
			// Wizard keys follow the same pattern and fall back to the base wizard localizer.
			var resName = string.Concat("XtraWizardLocalizationRes.WizardStringId.", id.ToString());
			if (!Misazo.MeldeVan.Localization.Localizer.Instance.Localize(CultureInfo.CurrentUICulture, resName, out var resValue))
				return base.GetLocalizedString(id);

			return resValue;
		}
	}
}
