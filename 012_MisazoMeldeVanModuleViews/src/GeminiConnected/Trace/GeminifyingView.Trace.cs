/*
 * Fills a trace view with log entries for Gemini HTTP calls, once the view reports it is ready.
 * GetNames first loads lookup tables for project and contract names. It then turns each call from
 * the geminiApi stream into a GeminiApiLogging entry and keeps only entries that arrive while the
 * view's toggle is on. Each kept entry gets its names filled in, and the entry is handed to the
 * view on the synchronization context. The subscription lives in a CompositeDisposable that is
 * disposed along with the view.
 */
namespace Misazo.MeldeVan.Module.Views.GeminiConnected.Trace;

using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CompositeUI.Presentation;
using Http;
using Json;
using MediatR;
using Misazo.MeldeVan.Module.Views.GeminiConnected.Trace.Models;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Generator;

[DelegatingContractImplementation]
public interface ITraceViewCommand : ICommand
{
	/// <summary>
	/// Default body: a view-ready notification needs no work unless an implementation overrides it.
	/// </summary>
	public Task ViewReadyAsync()
	{
		return Task.CompletedTask;
	}
}

public class TracePresenter : Presenter<ITraceView>
{
	public TracePresenter(ITraceView view, IObservable<HttpCall> geminiApi, IMediator mediator,
		IJsonSerializer jsonSerializer) : base(view)
	{
		CompositeDisposable compositeDisposable = new CompositeDisposable();

		async Task GetNames()
		{
			// Both lookups are fetched once per GetNames run, so a project or contract added later
			// keeps no name in the log.
			var projectNames = await mediator.Send(new GetTracingProjectNames());

			var contractNames = await mediator.Send(new GetTracingContractNames());

			// Concat creates each entry only after the previous one finishes, so entries keep the
			// order of the calls.
			IObservable<GeminiApiLogging> geminiApiCall = geminiApi
				.Select(c => Observable.FromAsync(() => GeminiApiLogging.CreateAsync(c, jsonSerializer)))
				.Concat();

			compositeDisposable.Add(
				geminiApiCall
					.Where(_ => View.Toggle)
					.Do(c =>
					{
						if (c.ProjectId != null)
						{
							// An id missing from the lookup leaves the name unset, and the entry
							// is still shown.
							if (projectNames.TryGetValue((Guid)c.ProjectId, out var x))
							{
								c.ProjectName = x;
							}
						}

						if (c.ContractId != null)
						{
							if (contractNames.TryGetValue((Guid)c.ContractId, out var x))
							{
								c.ContractName = x;
							}
						}
					})
					.ObserveOn(SynchronizationContext.Current)
					.Subscribe(View.AddProjectsApiLog));
		}

		View.WithCommand(new TraceViewCommand());
		View.DisposeWith(new IDisposable[] { compositeDisposable });
		View.RunAfterViewReady(GetNames);
	}
}
