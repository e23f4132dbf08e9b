using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// NotConnected is 0, so new records count as unconnected.
/// </summary>
[DefaultValue(NotConnected)]
public enum GeminiConnectedContractStatus : byte
{
    NotConnected = 0,
    Active = 1,
    Closed = 2,
    Deleted = 3,
    Cancelled = 4,
    ClosedAtCommunication = 5,
    CollaborationActive = 6,
    CollaborationBlocked = 7,
    Created = 8,
    DeletedAtCommunication = 9,
    Ended = 10,
    Locked = 11,
    None = 12,
    NotConnected_Restricted = 13,
    NotConnected_Working = 14,
    ProjectNotConnected = 15,
    ToBeCreated = 16,
    UpToDate = 17
}
