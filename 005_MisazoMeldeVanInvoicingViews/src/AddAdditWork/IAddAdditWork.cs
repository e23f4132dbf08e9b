/*
 * View contract for a dialog whose Show returns a DialogResult and which exposes addition ids.
 */
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

public interface IAddAdditWork : IViewWithCommand<IAddAdditWorkCommand>
{
    Guid[] AdditionIds { get; }
    DialogResult Show();
}
