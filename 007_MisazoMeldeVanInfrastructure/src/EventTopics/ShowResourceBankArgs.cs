/*
 * Declares its own fields rather than deriving from ProjectArgs: a workspace, optional project and
 * addition ids, and an integer height that defaults to zero.
 */
using System;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowResourceBankArgs
    {
        public IWorkspace Workspace { get; set; }
        public Guid? ProjectId { get; set; }
        public Guid? AdditionId { get; set; }
        public int Height { get; set; }
    }
}
