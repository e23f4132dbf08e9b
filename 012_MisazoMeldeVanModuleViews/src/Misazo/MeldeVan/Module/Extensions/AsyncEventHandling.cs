using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Module.Views;
using System.Reactive.Linq;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.PostSelector;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Extensions
{
    /// <summary>
    /// Every method here follows one pattern: wrap a view event in an observable, run the handler
    /// through SubscribeTask, and tie the subscription to the view with DisposeWhen. Disposing the
    /// returned object detaches the handler early; otherwise it stays attached until the view
    /// itself is disposed.
    /// </summary>
    public static class AsyncEventHandling
    {
        #region BudgetingView

        public static IDisposable OnAsyncBudgetModified(this IBudgetView view, Func<object, EventArgs, Task> handler)
        {
            // FromEventPattern attaches to BudgetModified only when the observable is subscribed
            // and detaches when that subscription is disposed. A view event raised before the
            // subscribe call below never reaches the handler.
            var modifiedEvent = Observable.FromEventPattern<EventHandler, EventArgs>(h => view.BudgetModified += h, h => view.BudgetModified -= h);

            // The handler receives the sender and event args exactly as the view raised them. Only
            // the Task it returns is passed to SubscribeTask, which decides how that task is run
            // and awaited.
            var subscription = modifiedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            // DisposeWhen ends the subscription once the view goes away, which removes the
            // delegate from BudgetModified. Without it the view's event would hold the handler,
            // and whatever the handler captures, for as long as the view lives.
            return subscription.DisposeWhen(view);
        }

        #endregion BudgetingView

        #region RevisionView

        public static IDisposable OnAsyncRevisionsEliminated(this IRevisionView view, Func<object, EventArgs, Task> handler)
        {
            // The event is a plain EventHandler, so the handler's second argument is a bare
            // EventArgs that carries no data about which revisions were eliminated.
            var revisionsEliminatedEvent = Observable.FromEventPattern<EventHandler, EventArgs>(h => view.RevisionsEliminated += h, h => view.RevisionsEliminated -= h);

            var subscription = revisionsEliminatedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        /// <summary>
        /// This method extends IPostSelectorView, not IRevisionView, even though it sits in the
        /// RevisionView region.
        /// </summary>
        public static IDisposable OnAsyncPostsSelected(this IPostSelectorView view, Func<object, PostsSelectedArgs, Task> handler)
        {
            // The delegate type and the args type given to FromEventPattern must match the
            // declaration of PostsSelected. A mismatch is a compile error, so changing that
            // event's args type means changing this line too.
            var selectedEvent = Observable.FromEventPattern<EventHandler<PostsSelectedArgs>, PostsSelectedArgs>(h => view.PostsSelected += h, h => view.PostsSelected -= h);

            var subscription = selectedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion RevisionView

        #region WorkCodeView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that applies a work code to each selected budget row
        /// in the <see cref="IWorkCodeView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncApplyWorkCodeToBudget(this IWorkCodeView view, Func<object, WorkCodeTextEditArgs, Task> handler)
        {
            // OnApplyWorkCodeToBudget is the event itself, not a handler method; the += and -=
            // lambdas attach to it and detach from it.
            var changedEvent = Observable.FromEventPattern<EventHandler<WorkCodeTextEditArgs>, WorkCodeTextEditArgs>(h => view.OnApplyWorkCodeToBudget += h, h => view.OnApplyWorkCodeToBudget -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion WorkCodeView

        #region ExpAutoSearchView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that applies an exp to a post
        /// in the <see cref="IExpAutoSearchView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncApplyExpToPost(this IExpAutoSearchView view, Func<object, ApplyExpToPostArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<ApplyExpToPostArgs>, ApplyExpToPostArgs>(h => view.ApplyExpToPost += h, h => view.ApplyExpToPost -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion ExpAutoSearchView

        #region CheckBudget

        /// <summary>
        /// The args type is spelled with its Infrastructure.EventTopics prefix rather than imported
        /// with a using directive, so a CheckBudgetArgs from one of the imported view namespaces
        /// cannot be picked by mistake.
        /// </summary>
        public static IDisposable OnAsyncReloadBudget(this ICheckBudgetView view, Func<object, Infrastructure.EventTopics.CheckBudgetArgs, Task> handler)
        {
            // The fully qualified CheckBudgetArgs has to appear in both type arguments, and it has
            // to agree with the handler parameter on the method above.
            var reloadEvent = Observable.FromEventPattern<EventHandler<Infrastructure.EventTopics.CheckBudgetArgs>, Infrastructure.EventTopics.CheckBudgetArgs>(h => view.ReloadBudget += h, h => view.ReloadBudget -= h);

            var subscription = reloadEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion CheckBudget

        #region CostGroupView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a cost group selection that occurs in the
        /// <see cref="ICostGroupView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncCostGroupSelected(this ICostGroupView view, Func<object, CostGroupSelectedArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<CostGroupSelectedArgs>, CostGroupSelectedArgs>(h => view.CostGroupSelected += h, h => view.CostGroupSelected -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion CostGroupView

        #region PriceRequestView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a contract change that occurs in the
        /// <see cref="IPriceRequestView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncContractChanged(this IPriceRequestView view, Func<object, ContractChangedArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<ContractChangedArgs>, ContractChangedArgs>(h => view.ContractChanged += h, h => view.ContractChanged -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion PriceRequestView

        #region ProjectResourcesView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a resource selection that occurs in the
        /// <see cref="IProjectResourcesView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncResourceSelected(this IProjectResourcesView view, Func<object, ResourceSelectedArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<ResourceSelectedArgs>, ResourceSelectedArgs>(h => view.ResourceSelected += h, h => view.ResourceSelected -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion ProjectResourcesView

        #region RevisionView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a revision focus change that occurs in the
        /// <see cref="IRevisionView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncFocusedRevisionChanged(this IRevisionView view, Func<object, FocusedRevisionChangedArgs, Task> handler)
        {
            // Each raise of FocusedRevisionChanged produces one call to the handler. Whether a new
            // call can start while an earlier task is still running depends on SubscribeTask.
            var changedEvent = Observable.FromEventPattern<EventHandler<FocusedRevisionChangedArgs>, FocusedRevisionChangedArgs>(h => view.FocusedRevisionChanged += h, h => view.FocusedRevisionChanged -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion RevisionView

        #region GetWorkCodesPostsView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that adds posts to a work codes group that occurs in the
        /// <see cref="IWorkCodeView"/> object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncAddWorkCodePosts(this IWorkCodeView view, Func<object, AddWorkCodePostsArgs, Task> handler)
        {
            // OnAsyncAddWorkCodePosts and OnAsyncApplyWorkCodeToBudget both extend IWorkCodeView
            // but listen to different events, so one view can carry both subscriptions
            // independently.
            var changedEvent = Observable.FromEventPattern<EventHandler<AddWorkCodePostsArgs>, AddWorkCodePostsArgs>(h => view.AddWorkCodePosts += h, h => view.AddWorkCodePosts -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion GetWorkCodesPostsView

        #region PostnrEditorView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a chapter change
        /// in the PostnrEditorView object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncChapterSelected(this IPostnrEditorView view, Func<object, ChapterSelectedArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<ChapterSelectedArgs>, ChapterSelectedArgs>(h => view.ChapterSelected += h, h => view.ChapterSelected -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a key press on a chapter
        /// in the PostnrEditorView object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncChapterKeyDown(this IPostnrEditorView view, Func<object, System.Windows.Forms.KeyEventArgs, Task> handler)
        {
            // ChapterKeyDown is declared as EventHandler<System.Windows.Forms.KeyEventArgs>, not
            // as the KeyEventHandler delegate that Windows Forms uses for its own key events. That
            // is why EventHandler<KeyEventArgs> is the delegate type here.
            var changedEvent = Observable.FromEventPattern<EventHandler<System.Windows.Forms.KeyEventArgs>, System.Windows.Forms.KeyEventArgs>(h => view.ChapterKeyDown += h, h => view.ChapterKeyDown -= h);

            // By the time the handler's task runs, the key event may already have been handled by
            // the raising code. Setting Handled or SuppressKeyPress on these args after an await
            // cannot affect that raise.
            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a move post request
        /// in the PostnrEditorView object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncMovePost(this IPostnrEditorView view, Func<object, MovePostArgs, Task> handler)
        {
            var changedEvent = Observable.FromEventPattern<EventHandler<MovePostArgs>, MovePostArgs>(h => view.MovePost += h, h => view.MovePost -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles an add post request
        /// in the PostnrEditorView object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncAddBudgetRow(this IPostnrEditorView view, Func<object, AddBudgetRowArgs, Task> handler)
        {
            // The summary calls this an add post request, but the event it listens to is
            // AddBudgetRow with AddBudgetRowArgs.
            var changedEvent = Observable.FromEventPattern<EventHandler<AddBudgetRowArgs>, AddBudgetRowArgs>(h => view.AddBudgetRow += h, h => view.AddBudgetRow -= h);

            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }
        #endregion PostnrEditorView

        #region DocumentsView

        /// <summary>
        /// Add a handler to an async <see cref="System.Threading.Tasks.Task"/> that handles a new AddSelected request
        /// in the DocumentsView object. The handler can be removed by disposing of the returned
        /// <see cref="System.IDisposable"/> object.
        /// </summary>
        public static IDisposable OnAsyncAddSelected(this IDocumentsView view, Func<object, Guid, Task> handler)
        {
            // The event args are a Guid rather than an EventArgs subclass, and the handler
            // receives that Guid directly as its second argument.
            var changedEvent = Observable.FromEventPattern<EventHandler<Guid>, Guid>(h => view.AddSelected += h, h => view.AddSelected -= h);

            // The Guid reaches the handler as a value copy taken at the time of the raise.
            var subscription = changedEvent.SubscribeTask(c => handler(c.Sender, c.EventArgs));
            return subscription.DisposeWhen(view);
        }

        #endregion DocumentsView
    }
}
