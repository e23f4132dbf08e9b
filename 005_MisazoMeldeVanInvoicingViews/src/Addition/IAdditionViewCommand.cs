using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Import;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.Addition;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.PostSelector.Addition;
using Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Budgeting.Views.Measurement;
using Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;
using Misazo.MeldeVan.Module.Views.TimeWork;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.PostSelector.Measurement;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

/// <summary>
/// Konteksts tilājuma skatam
/// </summary>
[DelegatingContractImplementation]
public interface IAdditionViewCommand : ICommand
{
    /// <summary>
    /// Vai ir rediģēšanas tiesības
    /// </summary>
    /// <returns>Rediģēšanas tiesību status</returns>
    public Task<bool> HasWriteAccessAsync() => Task.FromResult(false);

    /// <summary>
    /// Līgumu standartu saraksts
    /// </summary>
    /// <returns>Līgumu standartu saraksts</returns>
    public Task<List<ContractStandard>> GetContractStandardsAsync() => Task.FromResult(new List<ContractStandard>());

    /// <summary>
    /// Tilājumu grupu saraksts
    /// </summary>
    /// <returns>Tilājumu grupu saraksts</returns>
    public Task<List<AdditionGroup>> GetAdditionGroupsAsync() => Task.FromResult(new List<AdditionGroup>());

    /// <summary>
    /// Lietotāja definēto tilājuma lauku shēma
    /// </summary>
    /// <returns>Lietotāja definēto tilājuma lauku shēma</returns>
    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => Task.FromResult<IOpenApiSchema>(new OpenApiSchema());

    /// <summary>
    /// Tilājuma projekts
    /// </summary>
    /// <returns>Tilājuma projekts</returns>
    public Task<IReadonlyProject> GetProjectAsync() => Task.FromResult<IReadonlyProject>(new Project());

    /// <summary>
    /// Tilājumu saraksts
    /// </summary>
    /// <returns>Tilājumu saraksts</returns>
    public Task<List<Domain.Entities.Addition>> GetAdditionsAsync() => Task.FromResult(new List<Domain.Entities.Addition>());

    /// <summary>
    /// Vai ir nepareizi tilājumi
    /// </summary>
    /// <returns>Tilājumu kļūdu statuss</returns>
    public Task<bool> HasWrongAdditionsAsync() => Task.FromResult(false);

    /// <summary>
    /// Tilājuma saglabāšana
    /// </summary>
    /// <param name="addition">Tilājums</param>
    /// <returns>SaveAdditionResult</returns>
    public Task<SaveAdditionResult> SaveAdditionAsync(Domain.Entities.Addition addition) => Task.FromResult(new SaveAdditionResult(Success: true, StatusChanged: false));

    /// <summary>
    /// Tilājumu dzēšana
    /// </summary>
    /// <param name="additions">Dzēšamie tilājumi</param>
    /// <param name="allAdditions">Visi tilājumi</param>
    /// <returns>Dzēšanas rezultāts</returns>
    public Task<DeleteResult> DeleteAdditionsAsync(List<Domain.Entities.Addition> additions, List<Domain.Entities.Addition> allAdditions) => Task.FromResult(new DeleteResult());

    /// <summary>
    /// Drukāt tilājumu sarakstu
    /// </summary>
    /// <param name="filteredAdditions">Filtrētie tilājumi</param>
    /// <param name="currentAddition">Pašreizējais tilājums</param>
    public void Print(List<Domain.Entities.Addition> filteredAdditions, Domain.Entities.Addition currentAddition) { }

    /// <summary>
    /// Kopēt tilājumu
    /// </summary>
    /// <param name="source">Avota tilājums</param>
    /// <param name="target">Mērķa tilājums</param>
    /// <param name="copyDocs">Vai kopēt dokumentus</param>
    /// <returns>Mērķa tilājums</returns>
    public Task<Domain.Entities.Addition> CopyAsync(Domain.Entities.Addition source, Domain.Entities.Addition target, bool copyDocs) => Task.FromResult(target);

    /// <summary>
    /// Iegūst tilājuma jaunu numuru
    /// </summary>
    /// <param name="type">Tilājuma tips</param>
    /// <returns>Tilājuma jaunais numurs</returns>
    public Task<int> GetAdditionNumberAsync(AdditionType type) => Task.FromResult(0);

    /// <summary>
    /// Atzīmēt tilājumus kuriem ir rēķini
    /// </summary>
    /// <param name="additions">Tilājumi</param>
    public Task SetAdditionInvoicesAsync(List<Domain.Entities.Addition> additions) => Task.CompletedTask;

    /// <summary>
    /// Pārbauda, vai tilājumam tiek izveidoti rēķini
    /// </summary>
    /// <param name="addition">Tilājums</param>
    /// <returns>Paziņo, vai tilājumam ir rēķini</returns>
    public Task<bool> IsAdditionInvoicedAsync(Domain.Entities.Addition addition) => Task.FromResult(false);

    /// <summary>
    /// Iegūt piegādes datu kontaktu skatu
    /// </summary>
    /// <param name="addition">Tilājums</param>
    /// <returns>Piegādes datu kontaktu skats</returns>
    public IProjectCustomerDataView GetContactsView(Domain.Entities.Addition addition) =>
        new ProjectCustomerDataView(new ProjectCustomerDataViewCommand(null, null, null, null, null, null, null, null, null, null, null, null));

    /// <summary>
    /// Iegūt dokumentu skatu
    /// </summary>
    /// <returns>Dokumentu skatu</returns>
    public IAdditionDocView GetDocumentsView() => new AdditionDocView(new AdditionDocViewCommand(null, null, null, null, null, null, null, null, null));

    /// <summary>
    /// Iegūt iestrādāto laiku skatu
    /// </summary>
    /// <returns>Ievadīto laiku skatu</returns>
    public ITimeWorkView GetTimeWorkView() => new TimeWorkView(new TimeWorkViewCommand(null, null, null, null), new LayoutManager("layout.txt", new NoOpJsonSerializer()));

    /// <summary>
    /// Iegūt finanšu dokumenta skatu
    /// </summary>
    /// <param name="spec">Tilājuma specifikācija</param>
    /// <returns>Finanšu dokumenta skats</returns>
    public Invoicing.Views.Addition.NsCostSpec.INsCostSpecView GetNsCostSpecView(AdditionSpec spec) 
    {
        // This default ignores the specification and always builds a command from null
        // dependencies, so the view it returns has no services behind it; an implementation that
        // shows real data must override this member rather than rely on the default.
        var command = new NsCostSpec.NsCostSpecViewCommand(null, null);

        // The default always returns the cost specification view there is (NS 8406), whatever
        // contract standard the specification carries; callers that need another standard get it
        // only from an implementing class.
        return new NsCostSpec.Ns8406CostSpecView(command);
    }

    /// <summary>
    /// Iegūt samaksas pieprasījuma skatu
    /// </summary>
    /// <param name="spec">Tilājuma specifikācija</param>
    /// <param name="additionGroups">Tilājumu grupu saraksts</param> 
    /// <returns>Samaksas pieprasījuma skats</returns>
    public Invoicing.Views.Addition.NsGeneral.INsGeneralView GetNsGeneralView(AdditionSpec spec, List<AdditionGroup> additionGroups) => 
        new NsGeneral.Ns8405GeneralView(new NsGeneral.NsGeneralViewCommand(null, null, null, null, null, null, null, null));

    /// <summary>
    /// Iegūt iepriekšēja paziņojuma skatu
    /// </summary>
    /// <param name="spec">Tilājuma specifikācija</param>
    /// <returns>Iepriekšēja paziņojuma skats</returns>
    public Invoicing.Views.Addition.NsNotification.INsNotificationView GetNsNotificationView(AdditionSpec spec) => 
        new NsNotification.Ns8407NotificationView(new NsNotification.NsNotificationViewCommand(null, null));

    /// <summary>
    /// Iegūt parasto tilājuma skatu
    /// </summary>
    /// <param name="additionGroups">Tilājumu grupu saraksts</param>
    /// <returns>Parastā tilājuma skats</returns>
    public Invoicing.Views.Addition.Regular.IRegularView GetRegularView(List<AdditionGroup> additionGroups) =>
        new Regular.RegularView(new Regular.RegularViewCommand(null, null, null, null, null, null, null, null, null, null, null, null));

    /// <summary>
    /// Iegūt vienkārša līguma tilājuma skatu
    /// </summary>
    /// <returns>Vienkārša līguma tilājuma skats</returns>
    public Invoicing.Views.Addition.Simple.ISimpleView GetSimpleView() => 
        new Simple.SimpleView(new Simple.SimpleViewCommand(null, null, null, null, null, null));

    /// <summary>
    /// Iegūt budžeta skatu
    /// </summary>
    /// <returns>Budžeta skats</returns>
    public IBudgetView GetBudgetView() => new BudgetView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new BudgetViewCommand(
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null));

    /// <summary>
    /// Iegūt mērījumu skatu
    /// </summary>
    /// <param name="additionId">Tilājuma identifikators</param> 
    /// <returns>Mērījumu skats</returns>
    public IMeasurementView GetMeasurementView(Guid? additionId) => new MeasurementView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new MeasurementViewCommand(
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null, null, null, null, null, null, null, null,
        null, null, null));

    /// <summary>
    /// The addition identifier is ignored here, and the returned list view is built from a command
    /// with null dependencies, so a null or unknown identifier behaves the same as a valid one in
    /// this default.
    /// </summary>
    public IIncomingInvoiceListView GetIncomingInvoiceListView(Guid? additionId) => new IncomingInvoiceListView(new IncomingInvoiceListViewCommand(null, null));

    /// <summary>
    /// Setting default new addition type
    /// </summary>
    Task<AdditionType> GetDefaultAdditionTypeAsync() => Task.FromResult(AdditionType.Regular);

    /// <summary>
    /// Open help
    /// </summary>
    /// <param name="chapter">HelpChapters</param>
    public void ShowHelp(HelpChapters chapter) { }

    /// <summary>
    ///     Aizpilda tilājuma laukus ar piesaistīto budžeta informāciju
    /// </summary>
    /// <param name="additions">Tilājumi, kuriem jāveic aizpildīšana</param>
    public Task FillAdditionWithBudgetDataAsync(params Domain.Entities.Addition[] additions) => Task.CompletedTask;

    /// <summary>
    /// Lietotāja definētie atskaišu paraugi
    /// </summary>
    /// <returns>Lietotāja definēto atskaišu paraugu saraksts</returns>
    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

    /// <summary>
    /// Izveido tilājumu
    /// </summary>
    /// <param name="spec">Tilājuma specifikācija</param>
    /// <param name="name">Tilājuma nosaukums</param>
    /// <param name="number">Tilājuma numurs</param>
    /// <param name="additionType">Tilājuma tips</param>
    /// <returns>Tilājums</returns>
    public Task<Domain.Entities.Addition> CreateAsync(AdditionSpec spec, string name, string number, AdditionType additionType) => Task.FromResult(new Domain.Entities.Addition());

    /// <summary>
    /// Notification of the Addition with connected changes
    /// </summary>
    public Task<HashSet<Guid>> GetAdditionsWithConnectedChangesAsync(List<Domain.Entities.Addition> allAdditions) => Task.FromResult(new HashSet<Guid>());

    /// <summary>
    /// Atgriež līguma saiti
    /// </summary>
    /// <param name="addition">Tilājums</param>
    /// <returns>Līguma saite</returns>
    public string GetContractLink(Domain.Entities.Addition addition) => string.Empty;

    /// <summary>
    /// Atjaunot līguma standartu un līgumcenas sastādīšanas metodi
    /// </summary>
    public Task ResetProjectContractTypeAsync() => Task.CompletedTask;

    /// <summary>
    /// Vai tilājums ir savienots
    /// </summary>
    /// <param name="additionId">Tilājuma identifikators</param>
    /// <returns>Paziņo, vai tilājums ir savienots</returns>
    public Task<bool> IsConnectedAdditionAsync(Guid additionId) => Task.FromResult(false);

    /// <summary>
    /// Print additions with incorrect number type
    /// </summary>
    public Task PrintWrongAdditionAsync() => Task.CompletedTask;

    /// <summary>
    /// Iegūt nelasītas piezīmes
    /// </summary>
    /// <returns>Nelasītu piezīmju saraksts</returns>
    public Task<List<BudgetNoteRecipient>> GetUnreadNotesAsync() => Task.FromResult(new List<BudgetNoteRecipient>());
}
