/*
 * Turns optional delegates into an IResourcesPrognosisViewCommand. Each member forwards to the
 * delegate given at construction. When null was passed for a member, it forwards instead to that
 * member's default interface body on an internal empty implementation. Callers can therefore
 * supply only the operations they handle.
 */
using DevExpress.XtraPrinting;
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis
{
    public class ResourcesPrognosisViewCommand : IResourcesPrognosisViewCommand
    {
        private readonly Func<PrintableComponentLink, DevExpress.Drawing.Printing.DXPaperKind, Task> _printAsync;
        private readonly Func<string> _getProjectName;
        private readonly Func<string> _getProjectNumber;
        private readonly Func<bool, Task<GetPlanCalculationsResult>> _getPlanCalculationsAsync;

        /// <summary>
        /// Typed as the interface because default interface members are reachable only through the
        /// interface type. The class is empty, so its members are those default bodies.
        /// </summary>
        private readonly IResourcesPrognosisViewCommand _impl = new DefaultImplementation();

        public ResourcesPrognosisViewCommand(Func<PrintableComponentLink, DevExpress.Drawing.Printing.DXPaperKind, Task> printAsync = null, Func<string> getProjectName = null, Func<string> getProjectNumber = null, Func<bool, Task<GetPlanCalculationsResult>> getPlanCalculationsAsync = null)
        {
            // The field initialiser has already set _impl, so each null argument falls back to a
            // method bound to it, leaving every delegate field non-null.
            _printAsync = printAsync ?? _impl.PrintAsync;
            _getProjectName = getProjectName ?? _impl.GetProjectName;
            _getProjectNumber = getProjectNumber ?? _impl.GetProjectNumber;
            _getPlanCalculationsAsync = getPlanCalculationsAsync ?? _impl.GetPlanCalculationsAsync;
        }

        public Task PrintAsync(PrintableComponentLink link, DevExpress.Drawing.Printing.DXPaperKind paperSize)
        {
            return _printAsync(link, paperSize);
        }

        public string GetProjectName()
        {
            return _getProjectName();
        }

        public string GetProjectNumber()
        {
            return _getProjectNumber();
        }

        public Task<GetPlanCalculationsResult> GetPlanCalculationsAsync(bool reload)
        {
            return _getPlanCalculationsAsync(reload);
        }

        private class DefaultImplementation : IResourcesPrognosisViewCommand { }
    }
}
