/*
 * Adapts events of WinForms, DevExpress and workspace components to handlers that return a Task.
 * Each extension turns one event into an Rx observable with FromEventPattern, hands every
 * occurrence to the handler through SubscribeTask, and returns the resulting subscription. All
 * overloads but the IBindingList and DXMenuItem ones chain DisposeWhen, so the subscription is
 * disposed when the receiving component raises Disposed. A few pipelines filter first: the
 * smart-part overload matches one view by reference, the two EditValueChanged overloads check a
 * per-call EventState, and the focused-row overloads debounce for 0.4 seconds and then marshal
 * back to the caller's synchronization context.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Items;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Controls.Extensions;

using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

/// <summary>
/// Every event here uses a void delegate, so the raising control never awaits the handler's Task.
/// It can only see changes to the event args that are made before the event call returns; anything
/// written to the args after an await is ignored.
/// </summary>
public static class AsyncEventHandling
{
    /// <summary>
    /// Ties the lifetime of any IDisposable to a component by disposing it from the component's
    /// Disposed event, and returns the same instance so the call can end a fluent chain. Disposing
    /// the returned value early does not detach Handler, so Dispose runs a second time when the
    /// component is later disposed; the disposable must tolerate that.
    /// </summary>
    public static IDisposable DisposeWhen(this IDisposable disposable, IComponent component)
    {
        // A local function rather than a lambda, so that it can name itself and remove itself from
        // Disposed; it captures both the disposable and the component.
        void Handler(object? sender, EventArgs e)
        {
            disposable.Dispose();
            // Detaching after the dispose drops the component's reference to this closure, so the
            // component's event list stops keeping the disposable reachable.
            component.Disposed -= Handler;
        }

        // Each call attaches its own handler, so calling DisposeWhen twice on one component gives
        // two independent teardown handlers.
        component.Disposed += Handler;
        return disposable;
    }

    /// <summary>
    /// The handler and the teardown both hang off the same Disposed event, so at most one Disposed
    /// occurrence is delivered: after the first raise, DisposeWhen disposes this subscription and
    /// removes itself.
    /// </summary>
    public static IDisposable OnAsyncDisposed(this IComponent component, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => component.Disposed += h, h => component.Disposed -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(component);
    }

    /// <summary>
    /// Calls handler with the given view, not with the event's sender or args, each time the
    /// workspace activates that exact instance. ReferenceEquals ignores any Equals override, so an
    /// equal but distinct view object does not match. view must also implement IComponent, because
    /// the explicit cast for DisposeWhen throws InvalidCastException otherwise. The subscription
    /// ends when the view is disposed, not when the workspace is.
    /// </summary>
    public static IDisposable OnAsyncWhenSmartPartActivated<TView>(this IWorkspace workspace, TView view, Func<TView, Task> handler) where TView : IView
    {
        return Observable
            .FromEventPattern<EventHandler<WorkspaceEventArgs>, WorkspaceEventArgs>(h => workspace.SmartPartActivated += h, h => workspace.SmartPartActivated -= h)
            .Where(c => ReferenceEquals(c.EventArgs.SmartPart, view))
            .SubscribeTask(_ => handler(view))
            .DisposeWhen((IComponent)view);
    }

    /// <summary>
    /// Delivers every ListChanged the BindingSource reports without filtering, so a handler that
    /// cares only about certain ListChangedType values must test the args itself.
    /// </summary>
    public static IDisposable OnAsyncListChanged(this BindingSource bindingSource, Func<object, ListChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindingSource.ListChanged += h, h => bindingSource.ListChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(bindingSource);
    }

    /// <summary>
    /// A single navigation usually moves both the position and the current item, so a caller that
    /// also uses OnAsyncCurrentChanged on the same source should expect two handler calls for one
    /// move.
    /// </summary>
    public static IDisposable OnAsyncPositionChanged(this BindingSource source, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => source.PositionChanged += h, h => source.PositionChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(source);
    }

    /// <summary>
    /// Subscribed and disposed independently of the PositionChanged overload, even when both are
    /// registered on the same BindingSource.
    /// </summary>
    public static IDisposable OnAsyncCurrentChanged(this BindingSource source, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => source.CurrentChanged += h, h => source.CurrentChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(source);
    }

    /// <summary>
    /// IBindingList does not extend IComponent, so nothing here disposes the subscription
    /// automatically. The caller owns the returned IDisposable, and the list's ListChanged keeps
    /// the handler attached until that value is disposed.
    /// </summary>
    public static IDisposable OnAsyncListChanged(this IBindingList bindingList, Func<object, ListChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => bindingList.ListChanged += h, h => bindingList.ListChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs));
    }

    /// <summary>
    /// Disposing the dialog ends the subscription, so a dialog instance that is reused after
    /// Dispose would need a new registration.
    /// </summary>
    public static IDisposable OnAsyncShown(this MeldeVanDialog dialog, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => dialog.Shown += h, h => dialog.Shown -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(dialog);
    }

    public static IDisposable OnAsyncSelectedIndexChanged(this RadioGroup radioGroup, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => radioGroup.SelectedIndexChanged += h, h => radioGroup.SelectedIndexChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(radioGroup);
    }

    /// <summary>
    /// With autoEnable set, the item is disabled as soon as a click arrives and stays disabled
    /// until the handler's Task completes, so the same command cannot be started again from this
    /// item meanwhile. When autoEnable is false, Enabled is never touched.
    /// </summary>
    public static IDisposable OnAsyncItemClick(this BarItem barItem, Func<object, ItemClickEventArgs, Task> handler, bool autoEnable = false)
    {
        return Observable
            .FromEventPattern<ItemClickEventHandler, ItemClickEventArgs>(h => barItem.ItemClick += h, h => barItem.ItemClick -= h)
            .SubscribeTask(async c =>
            {
                if (autoEnable)
                {
                    // This happens before the first await, so the item is already disabled when
                    // control goes back to the message loop.
                    barItem.Enabled = false;
                }

                // The step below runs in finally, so the item is re-enabled even if the handler throws.
                try
                {
                    await handler(c.Sender, c.EventArgs);
                }
                finally
                {
                    if (autoEnable)
                    {
                        // Sets Enabled to true instead of restoring the earlier value, so an item
                        // disabled elsewhere while the handler ran ends up enabled.
                        barItem.Enabled = true;
                    }
                }
            })
            .DisposeWhen(barItem);
    }

    /// <summary>
    /// Returns an IEventFiring instead of a bare IDisposable; it is built from the EventState that
    /// the Where filter reads and from the subscription. RaiseEvents is read at each
    /// EditValueChanged, not when the pipeline is built, so switching it off lets code set the edit
    /// value without running the handler, and switching it back on resumes delivery from the next
    /// change.
    /// </summary>
    public static IEventFiring OnAsyncEditValueChanged(this BarEditItem barItem, Func<object, EventArgs, Task> handler)
    {
        // A fresh state for each call, so suppressing events for one editor never affects another
        // subscription.
        EventState eventState = new EventState();
        // Changes raised while RaiseEvents is false are dropped, not queued, so the handler never
        // sees them later.
        var dispose = Observable
            .FromEventPattern<EventHandler, EventArgs>(h => barItem.EditValueChanged += h, h => barItem.EditValueChanged -= h)
            .Where(_ => eventState.RaiseEvents)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(barItem);
        return new EventFiring(eventState, dispose);
    }

    public static IDisposable OnAsyncCustomButtonClick(this LayoutControlGroup group, Func<object, BaseButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BaseButtonEventHandler, BaseButtonEventArgs>(h => group.CustomButtonClick += h, h => group.CustomButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(group);
    }

    /// <summary>
    /// Same pipeline as the BarEditItem overload, with its own EventState and the editor as the
    /// DisposeWhen owner.
    /// </summary>
    public static IEventFiring OnAsyncEditValueChanged(this BaseEdit edit, Func<object, EventArgs, Task> handler)
    {
        EventState eventState = new EventState();
        var dispose = Observable
            .FromEventPattern<EventHandler, EventArgs>(h => edit.EditValueChanged += h, h => edit.EditValueChanged -= h)
            .Where(_ => eventState.RaiseEvents)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(edit);
        return new EventFiring(eventState, dispose);
    }

    public static IDisposable OnAsyncKeyUp(this BaseView view, Func<object, KeyEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(h => view.KeyUp += h, h => view.KeyUp -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// The view does not wait for the Task, so setting Handled or SuppressKeyPress after an await
    /// comes too late to affect key processing.
    /// </summary>
    public static IDisposable OnAsyncKeyDown(this BaseView view, Func<object, KeyEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(h => view.KeyDown += h, h => view.KeyDown -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// The validation verdict must be written to the args in the handler's synchronous part; the
    /// view reads it as soon as the event call returns.
    /// </summary>
    public static IDisposable OnAsyncValidatingEditor(this BaseView view, Func<object, BaseContainerValidateEditorEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BaseContainerValidateEditorEventHandler, BaseContainerValidateEditorEventArgs>(
                h => view.ValidatingEditor += h, h => view.ValidatingEditor -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// A grid view receiver binds to this overload rather than the Control one, because its type
    /// does not convert to Control.
    /// </summary>
    public static IDisposable OnAsyncDoubleClick(this BaseView view, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => view.DoubleClick += h, h => view.DoubleClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    public static IDisposable OnAsyncMouseUp(this BaseView view, Func<object, MouseEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<MouseEventHandler, MouseEventArgs>(h => view.MouseUp += h, h => view.MouseUp -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// The subscription is disposed together with the control, for example when its parent form is
    /// disposed and takes its child controls with it.
    /// </summary>
    public static IDisposable OnAsyncClick(this Control ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.Click += h, h => ctrl.Click -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    public static IDisposable OnAsyncDoubleClick(this Control ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.DoubleClick += h, h => ctrl.DoubleClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    public static IDisposable OnAsyncKeyDown(this Control ctrl, Func<object, KeyEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(h => ctrl.KeyDown += h, h => ctrl.KeyDown -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    public static IDisposable OnAsyncDragDrop(this Control ctrl, Func<object, DragEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DragEventHandler, DragEventArgs>(h => ctrl.DragDrop += h, h => ctrl.DragDrop -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Validated follows a Validating pass that was not cancelled, so the handler runs only for
    /// values that passed the control's own validation.
    /// </summary>
    public static IDisposable OnAsyncValidated(this Control ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.Validated += h, h => ctrl.Validated -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    public static IDisposable OnAsyncLostFocus(this Control ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.LostFocus += h, h => ctrl.LostFocus -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Leave and LostFocus are separate subscriptions, so registering both gives the handler one
    /// call for each event when focus leaves the control.
    /// </summary>
    public static IDisposable OnAsyncLeave(this Control ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.Leave += h, h => ctrl.Leave -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// A GridView receiver picks the more specific GridView overload below; this one serves other
    /// ColumnView kinds. The row verdict has to be set before any await.
    /// </summary>
    public static IDisposable OnAsyncValidateRow(this ColumnView columnView, Func<object, ValidateRowEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ValidateRowEventHandler, ValidateRowEventArgs>(h => columnView.ValidateRow += h, h => columnView.ValidateRow -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(columnView);
    }

    /// <summary>
    /// Debounces focus changes: Throttle forwards an event only after 0.4 seconds with no newer one
    /// and drops the earlier ones. For example, focus changes at 0, 100 and 250 ms give a single
    /// handler call near 650 ms, carrying the args of the 250 ms event. By the time the handler
    /// runs, the event has long returned, so changing these args has no effect on the view.
    /// </summary>
    public static IDisposable OnAsyncFocusedRowChanged(this ColumnView view, Func<object, FocusedRowChangedEventArgs, Task> handler)
    {
        // Throttle emits on a timer thread, so ObserveOn brings the call back to
        // SynchronizationContext.Current as captured when this method runs. This method must
        // therefore be called on the UI thread; the null-forgiving operator only silences the
        // compiler and would let a null context through.
        return Observable
            .FromEventPattern<FocusedRowChangedEventHandler, FocusedRowChangedEventArgs>(h => view.FocusedRowChanged += h, h => view.FocusedRowChanged -= h)
            .Throttle(TimeSpan.FromSeconds(0.4))
            .ObserveOn(SynchronizationContext.Current!)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    public static IDisposable OnAsyncShownEditor(this ColumnView view, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => view.ShownEditor += h, h => view.ShownEditor -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// DistinctUntilChanged drops an event whose Row equals the Row of the previous event that
    /// passed, before throttling. For example, Row A, A, then B within 0.4 seconds forwards A and
    /// B, and the throttle then emits only B. A, B, A all pass, because each differs from the one
    /// just before it.
    /// </summary>
    public static IDisposable OnAsyncFocusedRowObjectChanged(this ColumnView view, Func<object, FocusedRowObjectChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<FocusedRowObjectChangedEventHandler, FocusedRowObjectChangedEventArgs>(h => view.FocusedRowObjectChanged += h, h => view.FocusedRowObjectChanged -= h)
            .DistinctUntilChanged(c => c.EventArgs.Row)
            .Throttle(TimeSpan.FromSeconds(0.4))
            .ObserveOn(SynchronizationContext.Current!)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// There is no throttling here, so every SelectionChanged raise produces its own handler call,
    /// and nothing in this method serialises those calls.
    /// </summary>
    public static IDisposable OnAsyncSelectionChanged(this ColumnView view, Func<object, DevExpress.Data.SelectionChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DevExpress.Data.SelectionChangedEventHandler, DevExpress.Data.SelectionChangedEventArgs>(
                h => view.SelectionChanged += h, h => view.SelectionChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    public static IDisposable OnAsyncCellValueChanged(this ColumnView columnView, Func<object, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs>(
                h => columnView.CellValueChanged += h,
                h => columnView.CellValueChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(columnView);
    }

    /// <summary>
    /// The view raises this to fetch or store unbound cell values and reads the args right after
    /// the call. A value supplied after an await is never used, so the handler must fill the args
    /// before awaiting.
    /// </summary>
    public static IDisposable OnAsyncCustomUnboundColumnData(this ColumnView columnView, Func<object, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs>(
                h => columnView.CustomUnboundColumnData += h,
                h => columnView.CustomUnboundColumnData -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(columnView);
    }

    /// <summary>
    /// CellValueChanging reuses the CellValueChanged delegate and args type, so its handler has the
    /// same signature as OnAsyncCellValueChanged.
    /// </summary>
    public static IDisposable OnAsyncCellValueChanging(this ColumnView view, Func<object, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs>(
                h => view.CellValueChanging += h,
                h => view.CellValueChanging -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    public static IDisposable OnAsyncColumnFilterChanged(this ColumnView view, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => view.ColumnFilterChanged += h, h => view.ColumnFilterChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(view);
    }

    /// <summary>
    /// Whether the node is valid is read from the args when the event call returns, so the decision
    /// must be made before any await.
    /// </summary>
    public static IDisposable OnAsyncValidateNode(this TreeList treeList, Func<object, ValidateNodeEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ValidateNodeEventHandler, ValidateNodeEventArgs>(h => treeList.ValidateNode += h, h => treeList.ValidateNode -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(treeList);
    }

    /// <summary>
    /// Blocking the focus move only works if the args are changed in the handler's synchronous
    /// part; after an await the focus has already moved.
    /// </summary>
    public static IDisposable OnAsyncBeforeFocusNode(this TreeList treeList, Func<object, BeforeFocusNodeEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BeforeFocusNodeEventHandler, BeforeFocusNodeEventArgs>(
                h => treeList.BeforeFocusNode += h, h => treeList.BeforeFocusNode -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(treeList);
    }

    /// <summary>
    /// ToolStripItem is a component, so disposing the item ends this subscription.
    /// </summary>
    public static IDisposable OnAsyncClick(this ToolStripItem item, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => item.Click += h, h => item.Click -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    /// <summary>
    /// Registered on the repository item, so the subscription is tied to the item's lifetime, not
    /// to any single editor; the sender passed through lets the handler tell which editor raised
    /// it.
    /// </summary>
    public static IDisposable OnAsyncButtonClick(this RepositoryItemButtonEdit edit, Func<object, ButtonPressedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ButtonPressedEventHandler, ButtonPressedEventArgs>(h => edit.ButtonClick += h, h => edit.ButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(edit);
    }

    /// <summary>
    /// Uses the ButtonPressed event rather than ButtonClick; both share the same delegate type, so
    /// the handler has the same signature as the ButtonClick overload.
    /// </summary>
    public static IDisposable OnAsyncButtonPressed(this RepositoryItemButtonEdit edit, Func<object, ButtonPressedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ButtonPressedEventHandler, ButtonPressedEventArgs>(h => edit.ButtonPressed += h, h => edit.ButtonPressed -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(edit);
    }

    public static IDisposable OnAsyncSelected(this XtraTabControl ctrl, Func<object, TabPageEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<TabPageEventHandler, TabPageEventArgs>(h => ctrl.Selected += h, h => ctrl.Selected -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Same pattern as OnAsyncSelected, but it subscribes to SelectedPageChanged, whose args type
    /// differs from Selected's.
    /// </summary>
    public static IDisposable OnAsyncSelectedPageChanged(this XtraTabControl tab, Func<object, TabPageChangedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<TabPageChangedEventHandler, TabPageChangedEventArgs>(h => tab.SelectedPageChanged += h, h => tab.SelectedPageChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(tab);
    }

    public static IDisposable OnAsyncOrderChanged(this DraggableGalleryControl ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.OrderChanged += h, h => ctrl.OrderChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Checked and Click are distinct DockPanel events with separate subscriptions; both are
    /// disposed with the panel.
    /// </summary>
    public static IDisposable OnAsyncCustomButtonChecked(this DockPanel dockPanel, Func<object, ButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ButtonEventHandler, ButtonEventArgs>(
                h => dockPanel.CustomButtonChecked += h,
                h => dockPanel.CustomButtonChecked -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(dockPanel);
    }

    public static IDisposable OnAsyncExpanded(this DockPanel panel, Func<object, DockPanelEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DockPanelEventHandler, DockPanelEventArgs>(h => panel.Expanded += h, h => panel.Expanded -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(panel);
    }

    public static IDisposable OnAsyncActiveChildChanged(this DockPanel panel, Func<object, DockPanelEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DockPanelEventHandler, DockPanelEventArgs>(h => panel.ActiveChildChanged += h, h => panel.ActiveChildChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(panel);
    }

    public static IDisposable OnAsyncCustomButtonClick(this DockPanel panel, Func<object, ButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ButtonEventHandler, ButtonEventArgs>(h => panel.CustomButtonClick += h, h => panel.CustomButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(panel);
    }

    /// <summary>
    /// Nothing here ties this subscription to a component's lifetime, so the caller owns the
    /// returned IDisposable and must dispose it to detach.
    /// </summary>
    public static IDisposable OnAsyncClick(this DXMenuItem menuItem, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => menuItem.Click += h, h => menuItem.Click -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs));
    }

    /// <summary>
    /// Covers one editor instance, unlike the RepositoryItemButtonEdit overload, which is
    /// registered on a repository item.
    /// </summary>
    public static IDisposable OnAsyncButtonClick(this LookUpEdit lookUpEdit, Func<object, ButtonPressedEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ButtonPressedEventHandler, ButtonPressedEventArgs>(h => lookUpEdit.ButtonClick += h, h => lookUpEdit.ButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(lookUpEdit);
    }

    /// <summary>
    /// CheckedChanged on this bar item uses ItemClickEventArgs, so the handler has to read the new
    /// state from the item itself.
    /// </summary>
    public static IDisposable OnAsyncCheckedChanged(this BarToggleSwitchItem toggle, Func<object, ItemClickEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ItemClickEventHandler, ItemClickEventArgs>(h => toggle.CheckedChanged += h, h => toggle.CheckedChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(toggle);
    }

    /// <summary>
    /// Chosen over the ColumnView overload for GridView receivers, because the identity conversion
    /// to GridView is more specific.
    /// </summary>
    public static IDisposable OnAsyncValidateRow(this GridView gridView, Func<object, ValidateRowEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ValidateRowEventHandler, ValidateRowEventArgs>(h => gridView.ValidateRow += h, h => gridView.ValidateRow -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(gridView);
    }

    /// <summary>
    /// Marking a key as handled stops the grid's own processing only if it is done before the
    /// handler's first await.
    /// </summary>
    public static IDisposable OnAsyncProcessGridKey(this GridControl gridCtrl, Func<object, KeyEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(h => gridCtrl.ProcessGridKey += h, h => gridCtrl.ProcessGridKey -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(gridCtrl);
    }

    public static IDisposable OnAsyncButtonClick(this FlyoutPanel panel, Func<object, FlyoutPanelButtonClickEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<FlyoutPanelButtonClickEventHandler, FlyoutPanelButtonClickEventArgs>(h => panel.ButtonClick += h, h => panel.ButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(panel);
    }

    public static IDisposable OnAsyncKeyDown(this RepositoryItem item, Func<object, KeyEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(h => item.KeyDown += h, h => item.KeyDown -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    /// <summary>
    /// Setting Cancel after an await does not block the value, since the editor reads it as soon as
    /// the event call returns.
    /// </summary>
    public static IDisposable OnAsyncValidating(this RepositoryItem item, Func<object, CancelEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<CancelEventHandler, CancelEventArgs>(h => item.Validating += h, h => item.Validating -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    /// <summary>
    /// Rejecting the pending value through the args must also happen synchronously; once the event
    /// call returns, the editor has already applied the change.
    /// </summary>
    public static IDisposable OnAsyncEditValueChanging(this RepositoryItem item, Func<object, ChangingEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ChangingEventHandler, ChangingEventArgs>(h => item.EditValueChanging += h, h => item.EditValueChanging -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    /// <summary>
    /// Registered on the repository item, so one subscription covers every editor built from it,
    /// and it lasts until the item is disposed.
    /// </summary>
    public static IDisposable OnAsyncEditValueChanged(this RepositoryItem item, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => item.EditValueChanged += h, h => item.EditValueChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    public static IDisposable OnAsyncCheckedChanged(this CheckEdit edit, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => edit.CheckedChanged += h, h => edit.CheckedChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(edit);
    }

    public static IDisposable OnAsyncItemClick(this RecentItemBase item, Func<object, RecentItemEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<RecentItemEventHandler, RecentItemEventArgs>(h => item.ItemClick += h, h => item.ItemClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    public static IDisposable OnAsyncPinButtonCheckedChanged(this RecentPinItem item, Func<object, RecentItemEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<RecentItemEventHandler, RecentItemEventArgs>(h => item.PinButtonCheckedChanged += h, h => item.PinButtonCheckedChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    public static IDisposable OnAsyncAdded(this Chat chat, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => chat.Added += h, h => chat.Added -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(chat);
    }

    /// <summary>
    /// The controller reads the tooltip info from the args when the event returns, so tooltip
    /// content produced after an await is not shown.
    /// </summary>
    public static IDisposable OnAsyncGetActiveObjectInfo(this ToolTipController toolTip, Func<object, ToolTipControllerGetActiveObjectInfoEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ToolTipControllerGetActiveObjectInfoEventHandler, ToolTipControllerGetActiveObjectInfoEventArgs>(
                h => toolTip.GetActiveObjectInfo += h, h => toolTip.GetActiveObjectInfo -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(toolTip);
    }

    /// <summary>
    /// Like the toggle-switch overload, this one receives ItemClickEventArgs for a checked-state
    /// change.
    /// </summary>
    public static IDisposable OnAsyncCheckedChanged(this BarCheckItem checkItem, Func<object, ItemClickEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ItemClickEventHandler, ItemClickEventArgs>(h => checkItem.CheckedChanged += h, h => checkItem.CheckedChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(checkItem);
    }

    public static IDisposable OnAsyncCheckedChanged(this RepositoryItemCheckEdit checkEdit, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => checkEdit.CheckedChanged += h, h => checkEdit.CheckedChanged -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(checkEdit);
    }

    public static IDisposable OnAsyncClick(this AccordionControlElementBase ctrl, Func<object, EventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<EventHandler, EventArgs>(h => ctrl.Click += h, h => ctrl.Click -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Any flag on the args that the control checks to skip its default link handling must be set
    /// before the first await.
    /// </summary>
    public static IDisposable OnAsyncHyperlinkClick(this RichEditControl ctrl, Func<object, DevExpress.XtraRichEdit.HyperlinkClickEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<DevExpress.XtraRichEdit.HyperlinkClickEventHandler, DevExpress.XtraRichEdit.HyperlinkClickEventArgs>(h => ctrl.HyperlinkClick += h, h => ctrl.HyperlinkClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }

    /// <summary>
    /// Whether the popup value is accepted is decided when the event returns, so the handler must
    /// set it before awaiting.
    /// </summary>
    public static IDisposable OnAsyncCloseUp(this RepositoryItemPopupBase item, Func<object, CloseUpEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<CloseUpEventHandler, CloseUpEventArgs>(h => item.CloseUp += h, h => item.CloseUp -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(item);
    }

    public static IDisposable OnAsyncCustomButtonClick(this GroupControl group, Func<object, BaseButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BaseButtonEventHandler, BaseButtonEventArgs>(h => group.CustomButtonClick += h, h => group.CustomButtonClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(group);
    }

    /// <summary>
    /// Checked and Unchecked are separate events, so a caller that tracks both states needs both
    /// this and the Unchecked overload.
    /// </summary>
    public static IDisposable OnAsyncCustomButtonChecked(this GroupControl group, Func<object, BaseButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BaseButtonEventHandler, BaseButtonEventArgs>(h => group.CustomButtonChecked += h, h => group.CustomButtonChecked -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(group);
    }

    public static IDisposable OnAsyncCustomButtonUnchecked(this GroupControl group, Func<object, BaseButtonEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<BaseButtonEventHandler, BaseButtonEventArgs>(h => group.CustomButtonUnchecked += h, h => group.CustomButtonUnchecked -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(group);
    }

    /// <summary>
    /// Each click on an element of the items view starts a handler call, and the subscription is
    /// disposed with the view.
    /// </summary>
    public static IDisposable OnAsyncElementMouseClick(this ItemsView ctrl, Func<object, ItemsViewHtmlElementMouseEventArgs, Task> handler)
    {
        return Observable
            .FromEventPattern<ItemsViewHtmlElementMouseEventHandler, ItemsViewHtmlElementMouseEventArgs>(
                h => ctrl.ElementMouseClick += h, h => ctrl.ElementMouseClick -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen(ctrl);
    }
}
