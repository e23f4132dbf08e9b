/*
 * Works out which protocol, local console, RDP or Citrix ICA, the Windows session uses.
 * GetActiveProtocol first asks the Citrix API about the active console session and reports
 * CitrixHdx if that session is ICA. Otherwise it asks Terminal Services about the current session
 * and maps the returned protocol number. Each query returns a native buffer that must be released
 * with its matching free call. If the query fails, the protocol number stays 0, which maps to
 * Console.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming
// ReSharper disable IdentifierTypo

namespace Misazo.MeldeVan.Shared.Utilities;

public static class Terminal
{
	public enum Protocol
	{
		Unknown,
		Console,
		MicrosoftRdp,
		CitrixHdx
	}


	private static class NativeMethods
	{
		public const int WTS_CURRENT_SESSION = -1;
		public static readonly nint WTS_CURRENT_SERVER_HANDLE = IntPtr.Zero;

		[DllImport("Wtsapi32.dll")]
		public static extern bool WTSQuerySessionInformation(nint hServer, int sessionId, WTS_INFO_CLASS wtsInfoClass, out nint output, out uint pBytesReturned);

		[DllImport("wtsapi32.dll")]
		public static extern void WTSFreeMemory(nint memory);

		[DllImport("kernel32.dll")]
		public static extern uint WTSGetActiveConsoleSessionId();
	}

	private static class XenAppXenDesktop
	{
		[DllImport("wfapi.dll")]
		private static extern bool WFQuerySessionInformation(nint hServer, int sessionId, WTS_INFO_CLASS wfInfoClass, out nint output, out uint pBytesReturned);

		[DllImport("wfapi.dll")]
		private static extern void WFFreeMemory(nint memory);

		/// <summary>
		/// True when the session runs over Citrix ICA. Without the Citrix API (wfapi.dll) it is not.
		/// </summary>
		public static bool ActiveConsoleSession(uint sessionId)
		{
			try
			{
				if (!WFQuerySessionInformation(IntPtr.Zero, (int)sessionId, WTS_INFO_CLASS.WTSClientProtocolType, out var buffer, out var length))
				{
					return false;
				}

				// The protocol type is a 2-byte value; any other length is treated as no protocol.
				var protocol = length == 2 ? (WF_PROTOCOL)Marshal.ReadInt16(buffer) : WF_PROTOCOL.WFProtocolNone;
				WFFreeMemory(buffer);
				return protocol == WF_PROTOCOL.WFProtocolICA;
			}
			catch (DllNotFoundException)
			{
				return false;
			}
		}
	}

	private enum WF_PROTOCOL
	{
		WFProtocolNone = 0,
		WFProtocolICA,
		WFProtocolRDP,
	}

	/// <summary>
	/// Values are passed to native code by position, so member order matters: WTSClientProtocolType
	/// must keep the value 16.
	/// </summary>
	private enum WTS_INFO_CLASS
	{
		WTSInitialProgram,
		WTSApplicationName,
		WTSWorkingDirectory,
		WTSOEMId,
		WTSSessionId,
		WTSUserName,
		WTSWinStationName,
		WTSDomainName,
		WTSConnectState,
		WTSClientBuildNumber,
		WTSClientName,
		WTSClientDirectory,
		WTSClientProductId,
		WTSClientHardwareId,
		WTSClientAddress,
		WTSClientDisplay,
		WTSClientProtocolType,
		WTSIdleTime,
		WTSLogonTime,
		WTSIncomingBytes,
		WTSOutgoingBytes,
		WTSIncomingFrames,
		WTSOutgoingFrames,
		WTSClientInfo,
		WTSSessionInfo
	}


	public static Protocol GetActiveProtocol()
	{
		// Handle Citrix session if applicable.
		if (XenAppXenDesktop.ActiveConsoleSession(NativeMethods.WTSGetActiveConsoleSessionId()))
		{
			return Protocol.CitrixHdx;
		}

		// Stays 0, hence Console, when the query fails or returns an unexpected length.
		ushort protocolRes = 0;

		// Handle RDP and Console sessions.
		if (NativeMethods.WTSQuerySessionInformation(NativeMethods.WTS_CURRENT_SERVER_HANDLE, NativeMethods.WTS_CURRENT_SESSION, WTS_INFO_CLASS.WTSClientProtocolType, out var buffer, out var strLen))
		{
			if (strLen == 2)
			{
				protocolRes = (ushort)Marshal.ReadInt16(buffer);
			}

			NativeMethods.WTSFreeMemory(buffer);
		}

		return WtsStateToProtocol(protocolRes);
	}

	/// <summary>
	/// Maps WTSClientProtocolType numbers: 0 is console, 1 is ICA, 2 is RDP, and any other value is
	/// Unknown.
	/// </summary>
	private static Protocol WtsStateToProtocol(ushort wtsProtocol)
	{
		var protocol = Protocol.Unknown;

		switch (wtsProtocol)
		{
			case 0:
				protocol = Protocol.Console;
				break;
			case 1:
				protocol = Protocol.CitrixHdx;
				break;
			case 2:
				protocol = Protocol.MicrosoftRdp;
				break;
		}

		return protocol;
	}
}
