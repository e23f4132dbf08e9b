/*
 * Connection state of a contract as a byte, with only four distinct values, 0 to 3. Every member
 * after Deleted is an alias, so Cancelled, DeletedAtCommunication and Deleted all read back as 3.
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(NotConnected)]
public enum GeminiConnectedContractStatus : byte
{
    NotConnected = 0,
    Active = 1,
    Closed = 2,
    Deleted = 3,
    Cancelled = Deleted,
    ClosedAtCommunication = Closed,
    CollaborationActive = Active,
    CollaborationBlocked = Closed,
    Created = Active,
    DeletedAtCommunication = Deleted,
    Ended = Closed,
    Locked = Closed,
    None = NotConnected,
    NotConnected_Restricted = NotConnected,
    NotConnected_Working = NotConnected,
    ProjectNotConnected = NotConnected,
    ToBeCreated = NotConnected,
    UpToDate = Active
}
