/*
 * Provides a DevExpress lookup editor that lists workers by full name. Its plus button creates a
 * worker through a dialog, saves it via an injected command, adds it to the local list and selects
 * it. LookUpWorkerPresenter supplies a command that sends the save through MediatR, then calls
 * Init to set up the column and the button. The worker list and an optional filter predicate live
 * in fields, and LoadWorkers or FilterWorkers replace one of them and rebind. LookUpWorkerCommand
 * wraps a save delegate and falls back to the interface's default method, which completes without
 * saving.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Controls2;

[DelegatingContractImplementation]
public interface ILookUpWorkerCommand: ICommand
{
  Task SaveWorkerAsync(Worker worker) => Task.CompletedTask;
}

public class LookUpWorker: LookUpEdit, ILookUpWorker
{
  ILookUpWorkerCommand? _command;
  Func<Worker, bool>? _predicate;

  public void WithCommand(ILookUpWorkerCommand command)
  {
    _command = command;
  }

  private List<Worker> _workers = [];

  public LookUpWorker() { }
  
  /// <summary>
  /// Only this constructor marks the view ready and clears the list and predicate on dispose; the
  /// parameterless one leaves IsViewReady false.
  /// </summary>
  public LookUpWorker(ILookUpWorkerCommand command)
  {
    _command = command;
    
    Disposed += (_, _) =>
    {
      _workers = null!; 
      _predicate = null;
    };

    IsViewReady = true;
  }
  
  private async Task LookUpWorker_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
  {
    // Other buttons, such as the editor's dropdown, are ignored.
    if(e.Button.Kind != ButtonPredefines.Plus)
      return;

    using var dlg = new CreateWorker();
    if(dlg.Show() != DialogResult.OK)
      return;

    var worker = new Worker
    {
      Id          = Guid.CreateVersion7(),
      Code        = dlg.Code,
      Firstname   = dlg.Firstname,
      Lastname    = dlg.Lastname
    };

    // If the save throws, the worker is never added to the list or selected.
    await _command!.SaveWorkerAsync(worker);

    _workers.Add(worker);
    
    Load();

    // The selected value must match ValueMember: the Id by default, or the full name after
    // SetNameAsValue.
    EditValue = Properties.ValueMember == nameof(Worker.Id)
      ? worker.Id
      : worker.FullName;

  }

  /// <summary>
  /// Binds a new list each time, filtered by the predicate when one is set.
  /// </summary>
  private void Load()
  {
    Properties.DataSource = _predicate == null
      ? _workers.ToList()
      : _workers?.Where(_predicate).ToList();
  }
 
  /// <summary>
  /// Each call adds another plus button and another click handler, so it is meant to run once.
  /// </summary>
  public void Init()
  {
    Properties.DisplayMember      = nameof(Worker.FullName);
    Properties.ShowFooter         = false;
    Properties.ShowHeader         = false;
    Properties.ValueMember        = nameof(Worker.Id);

    Properties.Columns.Clear();
    Properties.Columns.Add(new LookUpColumnInfo
    {
      FieldName     = nameof(Worker.FullName),
      SortOrder     = DevExpress.Data.ColumnSortOrder.Ascending
    });

    Properties.Buttons.Add(new(ButtonPredefines.Plus));
    
    this.OnAsyncButtonClick(LookUpWorker_ButtonClickAsync);
  }
  
  /// <summary>
  /// After this call, EditValue and new selections hold full names instead of Ids.
  /// </summary>
  public void SetNameAsValue()
  {
    Properties.ValueMember  =  "FullName";
  }
  
  public void LoadWorkers(List<Worker> workers)
  {
    _workers = workers;
    Load();
  }
  
  public void FilterWorkers(Func<Worker, bool>? predicate = null)
  {
    _predicate = predicate;
    Load();
  }

  public bool IsViewReady { get; }

  /// <summary>
  /// These view-contract members do nothing in this control.
  /// </summary>
  public void DisposeWith(params IDisposable[] disposables) { }

  public void RunBeforeViewReady(Func<Task> task) { }

  public void RunAfterViewReady(Func<Task> task) { }

  Size IView.Size => base.Size;

  int IView.Width
  {
    get => base.Width;
    set => base.Width = value;
  }

  int IView.Height
  {
    get => base.Height;
    set => base.Height = value;
  }

  void IView.CreateControl()
  {
    base.CreateControl();
  }
}

public class LookUpWorkerPresenter : Presenter<ILookUpWorker>
{
  private readonly MediatR.IMediator _mediator;
 
  public LookUpWorkerPresenter(ILookUpWorker view, MediatR.IMediator mediator) : base(view)
  {
    _mediator = mediator;

    // The command must be set before Init so that the plus button has something to save through.
    View.WithCommand(new LookUpWorkerCommand(SaveWorkerAsync));
 
    View.Init();
  }

  private Task SaveWorkerAsync(Worker worker)
  {
    return _mediator.Send(new Application.Shared.Command.Save(worker));
  }
}

public class LookUpWorkerCommand: ILookUpWorkerCommand
{
  private readonly Func<Worker, Task> _saveWorkerAsync;
  /// <summary>
  /// A default interface method can only be called through the interface type, so this instance
  /// exposes the no-op SaveWorkerAsync.
  /// </summary>
  private readonly ILookUpWorkerCommand _impl = new DefaultImplementation();

  public LookUpWorkerCommand(
    Func<Worker, Task>? saveWorkerAsync = null
  )
  {
    // With no delegate given, saving falls back to the default that completes at once.
    _saveWorkerAsync     = saveWorkerAsync ?? _impl.SaveWorkerAsync;
  }

  public Task SaveWorkerAsync(Worker worker)
  {
    return _saveWorkerAsync(worker);
  }

  private class DefaultImplementation: ILookUpWorkerCommand
  {
  }
}
