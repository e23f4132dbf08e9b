#pragma warning disable CC0001, CC0002, CC0003, CC0004, CC0007, CC0010, CC0032, CC0049, CC0050, CC0051, CC0052, CC0076, CC0078, CC0081, CC0082, CC0084, CC0086, CC0092, CC0093, CC0094, CC0096, CC0105, CC0106, CC0107, CC0109, CC0110, CC0130, CC0135, CC0137, CC0143, CC0148, CC0150, CC0153, CC0165, CC0166, CC0177, CC0211, CC1001, CC1002, CC1003, CC1004, CC1005, CC1006, CC1007, CC1008, CA1001, CA1405, CA1515, CA1822, CA1825, CA1826, CA1827, CA1852, CA1861, CA2211, CA2245, CA2246, CA2251, IDE0001, IDE0005, IDE0017, IDE0022, IDE0028, IDE0040, IDE0052, IDE0060, IDE0073, IDE0090, IDE1006, SA1500, SA1502, SA1516, SA1600
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.Documents;

namespace Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter
{
	/// <summary>
	/// IDocumentsView already brings IViewWithCommand&lt;IDocumentsViewCommand&gt;, so implementers
	/// expose two command types.
	/// </summary>
	public interface IAccompanyLetterDocView : IViewWithCommand<IAccompanyLetterDocViewCommand>, IView, IDocumentsView
	{
		Guid? AccompanyLetterId { get; }
		/// <summary>
		/// Takes a nullable id, matching AccompanyLetterId.
		/// </summary>
		Task LoadDocumentsAsync( Guid? accompanyLetterId );
	}
}
#pragma warning restore CC0001, CC0002, CC0003, CC0004, CC0007, CC0010, CC0032, CC0049, CC0050, CC0051, CC0052, CC0076, CC0078, CC0081, CC0082, CC0084, CC0086, CC0092, CC0093, CC0094, CC0096, CC0105, CC0106, CC0107, CC0109, CC0110, CC0130, CC0135, CC0137, CC0143, CC0148, CC0150, CC0153, CC0165, CC0166, CC0177, CC0211, CC1001, CC1002, CC1003, CC1004, CC1005, CC1006, CC1007, CC1008, CA1001, CA1405, CA1515, CA1822, CA1825, CA1826, CA1827, CA1852, CA1861, CA2211, CA2245, CA2246, CA2251, IDE0001, IDE0005, IDE0017, IDE0022, IDE0028, IDE0040, IDE0052, IDE0060, IDE0073, IDE0090, IDE1006, SA1500, SA1502, SA1516, SA1600
