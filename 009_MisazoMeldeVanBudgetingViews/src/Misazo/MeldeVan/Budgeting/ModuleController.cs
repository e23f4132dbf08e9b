/*
 * Attaches handlers, at startup, for three event-aggregator requests: show the subcontracting tab,
 * show the measurement tab, and import a project from XML. Each tab handler first tries to bring
 * an existing view of its type forward in the caller's workspace, and builds a new one from the
 * lifetime scope only when none is found. The import handler waits briefly, asks the user for an
 * XML file and remembers its folder in settings. It then shows the import dialog and, on OK, runs
 * the caller's callback and publishes a request to open the project. Until Start runs, none of
 * these handlers are attached.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using System.Windows.Forms;
using Misazo.MeldeVan.Budgeting.Views.ImportProject;
using Misazo.MeldeVan.Budgeting.Views.Measurement;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Extensions;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
namespace Misazo.MeldeVan.Budgeting
{
    /// <summary>
    /// Because the class implements Autofac's IStartable, Autofac calls Start when the container is
    /// built; the stored scope resolves views and settings later, on each request.
    /// </summary>
    public class ModuleController : IStartable
    {
        #region Fields

        private ILifetimeScope scope;
        private IEventAggregator events;

        #endregion Fields

        #region Constructors

        public ModuleController(ILifetimeScope scope, IEventAggregator events)
        {
            this.scope = scope;
            this.events = events;
        }

        #endregion Constructors

        #region Public Methods

        public void Start()
        {
            events.Subscribe<ShowSubcontractingArgs>(ShowSubcontracting);
            events.Subscribe<ShowMeasurementArgs>(ShowMeasurement);
            // The import handler returns a Task, so it is attached through SubscribeTask rather
            // than Subscribe.
            events.SubscribeTask<ImportFromXmlArgs>(ImportFromXmlAsync);
        }

        #endregion Public Methods

        #region Non-Public Methods

        private async Task ImportFromXmlAsync(ImportFromXmlArgs args)
        {
            // The file dialog opens only after this 500 ms wait.
            await Task.Delay(TimeSpan.FromMilliseconds(500));

            string file = GetXmlImportFile();
            // A null path means the user cancelled the file dialog, so no import view is created.
            if (file is not null)
            {
                using IImportProjectView view = (IImportProjectView)scope.View<ImportProjectFactory>(f => f(args.Project, args.AdditionId, file));
                // The view built above gets the project, addition id and chosen path, and is
                // disposed when this block ends. Only an OK result runs the optional callback and
                // then publishes OpenProjectArgs with the project's id.
                if (((IDialog)view).Show() == DialogResult.OK)
                {
                    args.Callback?.Invoke();
                    events.Publish(new OpenProjectArgs() { ProjectId = args.Project.Id });
                }
            }
        }

        private void ShowMeasurement(ShowMeasurementArgs args)
        {
            // TryActivate returns true when the workspace already holds a measurement view, and no
            // second tab is opened.
            if (!args.Workspace.TryActivate<IMeasurementView>(null))
            {
                // The factory receives the project id and null as its second argument.
                var view = scope.View<MeasurementFactory>(f => f(args.ProjectId, null));
                // Fill docking makes the view take the whole tab area.
                view.Dock = DockStyle.Fill;
                args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
                {
                    info.Text = Budgeting.Properties.Resources.BudgetMeasurement;
                    info.Image = Images.Properties.Resources.GaugeStyleFullCircular_16x16;
                }
                );
            }
        }

        private void ShowSubcontracting(ShowSubcontractingArgs args)
        {
            // Same reuse rule as the measurement tab: an existing subcontractor view is activated
            // instead of duplicated.
            if (!args.Workspace.TryActivate<ISubcontractorView>(null))
            {
                var view = scope.View<SubcontractorFactory>(f => f(args.ProjectId));
                view.Dock = DockStyle.Fill;
                args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
                {
                    info.Text = Budgeting.Properties.Resources.Subcontracting;
                    info.Image = Images.Properties.Resources.bodepartment_16x16;
                }
                );
            }
        }

        private string GetXmlImportFile()
        {
            var settings = scope.Resolve<IMeldeVanSettings>();
            using OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = FileFilters.Xml;
            dialog.RestoreDirectory = true;
            // The dialog starts in the saved folder only when one has been stored; otherwise it
            // keeps its default start folder.
            if (!string.IsNullOrEmpty(settings.ProjectXmlImportFolder))
                dialog.InitialDirectory = settings.ProjectXmlImportFolder;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // If the user picks a file in a different folder than the stored one, that folder
                // becomes the new setting. Settings are written only when the folder changed.
                string updated = System.IO.Path.GetDirectoryName(dialog.FileName);
                if (settings.ProjectXmlImportFolder != updated)
                {
                    settings.ProjectXmlImportFolder = updated;
                    settings.Write();
                }

                return dialog.FileName;
            }

            // ImportFromXmlAsync reads this null as a cancelled selection.
            return null;
        }

        #endregion Non-Public Methods
    }
}
