/*
 * Settings view holding one AccompanyLetter entity, written with its full namespace because the
 * enclosing namespace has the same simple name.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

public delegate IPresenter<IAccompanyLetterView> AccompanyLetterFactory();

public interface IAccompanyLetterView : IViewWithCommand<IAccompanyLetterViewCommand>, IView
{
	Misazo.MeldeVan.Domain.Entities.AccompanyLetter AccompanyLetter { get; set; }
}
