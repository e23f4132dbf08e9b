/*
 * Cancellation source that records whether its own Cancel was called, as opposed to the
 * constructor's delay expiring.
 */
using System;
using System.Threading;

namespace Misazo.MeldeVan.Shared.Utilities;

public class CustomCancellationTokenSource : CancellationTokenSource
{
	public CustomCancellationTokenSource() { }

	public CustomCancellationTokenSource(TimeSpan delay) : base(delay) { }

	public bool WasManuallyCancelled { get; private set; }

	/// <summary>
	/// This hides rather than overrides the base Cancel, so a call through a
	/// CancellationTokenSource reference leaves the flag false.
	/// </summary>
	public new void Cancel()
	{
		WasManuallyCancelled = true;
		base.Cancel();
	}
}
