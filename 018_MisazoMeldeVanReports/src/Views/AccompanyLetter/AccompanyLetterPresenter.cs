/*
 * Drives a project's cover-letter view. When the view is ready, it loads the user's permission,
 * the project's stored or newly created letter, and an alphabetically sorted list of default
 * attachment documents. Saving forwards the edited letter through the mediator. Print preview
 * builds a report model from the view's display options, normalises its rich text, and merges the
 * letter report with the chosen attachment PDFs. A project-changed subscription keeps the cached
 * project entity current.
 */
using MediatR;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.AccompanyLetter.Command;
using Misazo.MeldeVan.Application.AccompanyLetter.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.AccompanyLetterReports;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Service = Misazo.MeldeVan.Reports.Services.Service;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Reports.Views.AccompanyLetter
{
    public class AccompanyLetterPresenter : Presenter<IAccompanyLetterView>
    {
        /// <summary>
        /// Only assigned in ViewReadyAsync, so HasWriteRight relies on the view-ready callback
        /// having completed first.
        /// </summary>
        private UserPermission _permission;
        private Project _project;
        /// <summary>
        /// Optional report supplied by the caller; when non-null, preview output is appended to it
        /// instead of being shown here.
        /// </summary>
        private readonly MergedReport _merged;
        private readonly string _reportName;
        private readonly IUser _user;
        private readonly IMediator _mediator;
        private readonly IRichTextControllerFactory _richTextFactory;

        public AccompanyLetterPresenter(Project project, MergedReport merged, string reportName, IAccompanyLetterView view, IUser user, IEventAggregator events,
            ICustomReportService customReport, IOnlineHelp help, IMediator mediator, IRichTextControllerFactory richTextFactory) : base(view)
        {
            _project = project;
            _mediator = mediator;
            _richTextFactory = richTextFactory;

            _merged = merged;
            _reportName = reportName;

            _user = user;

            View.DisposeWith(events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync));

            // The custom-report callback captures the constructor's project Id, which stays valid
            // because ProjectChangedAsync only reloads that same Id.
            View.WithCommand(new AccompanyLetterViewCommand(ViewReadyAsync, HasWriteRight, ShowPrintPreviewAsync, SaveAccompanyLetterAsync, help.Open,
                () => customReport.GetReportsAsync(AppModule.Offer, c => c.ProjectId = project.Id)));
        }

        #region Event handlers

        private async Task ViewReadyAsync()
        {
            _permission = await _mediator.Send(new GetUserPermission(_user.Id, _project.Id));

            View.Letter = await _mediator.Send(new GetOrCreateAccompanyLetter(_project.Id));
            View.OfferActualDate = _project.OfferActualDate;
            var attachments = await _mediator.Send(new GetDefaultAccompanyLetterDocumentList());
            // Each dictionary entry becomes a list item whose Value holds the key;
            // ShowPrintPreviewAsync casts it back to Guid, so the keys must be Guids.
            View.Attachments = attachments.Select(c => new ListItemExt { Text = c.Value, Value = c.Key }).OrderBy(c => c.Text).ToList();
        }

        private async Task SaveAccompanyLetterAsync(Domain.Entities.AccompanyLetter letter)
        {
            // A null letter is silently ignored and nothing is sent.
            if (letter != null)
                await _mediator.Send(new Save(letter));
        }

        private async Task ShowPrintPreviewAsync()
        {
            // Only items the user marked active are attached, in the alphabetical order of the
            // list.
            var docIds = View.Attachments.Where(p => p.IsActive).Select(p => (System.Guid)p.Value).ToList();

            var model = await _mediator.Send(new GetAccompanyLetter(View.Letter, _project));
            model.ShowNotesAs = View.ShowNotesAs;
            model.ShowTaxAs = View.ShowTaxAs;
            model.ShowNote = View.ShowNote;
            model.Note = View.Note;
            model.ShowLogo = View.ShowLogo;

            ProcessModel(model);

            // An explicit report name passed to the constructor wins; otherwise one is derived
            // from the cover-letter resource and the current project.
            var reportName = _reportName ?? Service.GetReportName(Properties.Resources.CoverLetter, _project);

            using (var report = new MergedReport())
            {
                // The locally created report is always disposed by the using block; when a shared
                // report exists, the local one stays empty and the shared one is left alive.
                var merged = _merged ?? report;
                merged.Name = reportName;

                await merged.AddReportAsync(new XtraReportAccompanyLetter(model));

                // An empty selection skips the document query entirely.
                if (docIds.Count > 0)
                    await merged.AddPdfsAsync(await _mediator.Send(new GetDocumentFiles(docIds, DocumentType.Default)));

                // With a shared report, nothing is displayed; the view is closed and the merged
                // content remains with the caller's report.
                if (_merged != null)
                    View.Dispose();
                else if (!merged.Show(opts =>
                {
                    opts.Email.RecipientAddress = model.Email;
                    opts.Email.Subject = Properties.Resources.Offer + "  " + _project.Name;
                }))
                    View.ShowWarning(merged.ErrorMsg);
            }
        }

        #endregion

        #region Methods

        private bool HasWriteRight(Right right)
        {
            return _permission.HasWriteRight(right);
        }

        private async Task ProjectChangedAsync(ProjectChangedArgs args)
        {
            // Notifications for other projects are ignored; for this project, the entity is
            // reloaded so later previews use fresh data.
            if (args.ProjectId == _project.Id)
            {
                var project = await _mediator.Send(new GetProjectById(_project.Id));
                _project = project;
            }
        }

        private void ProcessModel(Application.Reports.Models.AccompanyLetter model)
        {
            // One rich-text controller converts both letter bodies and every budget's external
            // note to Arial 10 RTF, and it is disposed after the last budget.
            using (var rtc = _richTextFactory.Create())
            {
                model.Letter1 = rtc.Rtf(model.Letter1, "Arial", 10).Rtf();
                model.Letter2 = rtc.Rtf(model.Letter2, "Arial", 10).Rtf();

                foreach (var budget in model.Budgets)
                    budget.ExternalNoteRtf = rtc.Rtf(budget.ExternalNoteRtf, "Arial", 10).Rtf();
            }
        }
        #endregion
    }
}
