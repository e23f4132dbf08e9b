/*
 * Event data that carries the revision which became focused, exposed through the read-only
 * Revision property.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision
{
    public class FocusedRevisionChangedArgs : EventArgs
    {
        public FocusedRevisionChangedArgs(Misazo.MeldeVan.Domain.Entities.Revision revision)
        {
            Revision = revision;
        }

        public Misazo.MeldeVan.Domain.Entities.Revision Revision { get; }
    }
}
