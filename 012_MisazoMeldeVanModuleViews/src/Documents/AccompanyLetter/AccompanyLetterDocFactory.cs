/*
 * Declares a parameterless delegate that returns the accompany letter document presenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

public delegate IPresenter<IAccompanyLetterDocView> AccompanyLetterDocFactory();
