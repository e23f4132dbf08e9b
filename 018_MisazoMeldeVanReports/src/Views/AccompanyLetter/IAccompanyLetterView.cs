/*
 * Defines the accompany letter view and the factory that builds its presenter from a project,
 * optionally with a merged report and a report name. Unlike the other report views in this module,
 * it extends IView rather than IDialogView.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.AccompanyLetter;

/// <summary>
/// Omitting the last two arguments passes null for both.
/// </summary>
public delegate IPresenter<IAccompanyLetterView> AccompanyLetterFactory(IReadonlyProject project, Services.MergedReport merged = null, string reportName = null);

public interface IAccompanyLetterView : IViewWithCommand<IAccompanyLetterViewCommand>, IView {
	DateTime? OfferActualDate { get; set; }
	Domain.Entities.AccompanyLetter Letter { get; set; }
	int ShowTaxAs { get; }
	int ShowNotesAs { get; }
	string Note { get; }
	bool ShowNote { get; }
	bool ShowLogo { get; }
	List<ListItemExt> Attachments { get; set; }

	void ShowWarning(string msg, string title = null);
}
