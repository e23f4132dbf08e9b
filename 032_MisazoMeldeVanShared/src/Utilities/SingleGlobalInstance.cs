using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Misazo.MeldeVan.Shared.Utilities;

/// <summary>
/// Holds a machine-wide named mutex from construction until Dispose. Dispose on the constructing
/// thread, because only the owning thread can release a mutex.
/// </summary>
public class SingleGlobalInstance : IDisposable
{
	private readonly Mutex _mutex;
	private readonly bool _acquired;

	public SingleGlobalInstance(object mutexId, TimeSpan timeOut)
	{
		// The Global\ prefix shares the name across all sessions, not just the caller's.
		var mutexName = $@"Global\{mutexId}";
		var securitySettings = new MutexSecurity();
		var rule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
									   MutexRights.FullControl,
									   AccessControlType.Allow);
		securitySettings.AddAccessRule(rule);
		_mutex = MutexAcl.Create(false, mutexName, out _, securitySettings);
		try
		{
			// If the wait times out the constructor throws, so the caller never gets an instance
			// to dispose.
			_acquired = _mutex.WaitOne(timeOut, false);
			if (!_acquired)
			{
				throw new TimeoutException("Timeout waiting for exclusive access on SingleGlobalInstance");
			}
		}
		catch (AbandonedMutexException)
		{
			// https://learn.microsoft.com/en-us/dotnet/api/system.threading.abandonedmutexexception?redirectedfrom=MSDN&view=netcore-3.1#remarks
			// The exception is thrown when either the current thread or an external thread terminates while owning a mutex without releasing it. In most cases, such an occurrence indicates a serious coding error.
			// In the case of a system-wide mutex (a named mutex), it could also indicate that an application has terminated without releasing the mutex.
			// This exception is also thrown if an application terminates without releasing a mutex, and the operating system is unable to determine with certainty whether the termination occurred while a thread owned a mutex.
			_acquired = true;
		}
	}

	/// <summary>
	/// Releases only when ownership was gained, which includes taking over an abandoned mutex.
	/// </summary>
	public void Dispose()
	{
		if (_acquired)
		{
			_mutex.ReleaseMutex();
		}

		_mutex.Close();
	}
}
