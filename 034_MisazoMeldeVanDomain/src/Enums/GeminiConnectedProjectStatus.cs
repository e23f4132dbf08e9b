/*
 * Connection state of a project as a byte. Four values, 0 to 3, have localized names from
 * Resources. Here Deleted is 2 and Closed is 3, the reverse of the contract status enum, so
 * converting between the two by casting the number would turn Closed into Deleted. Every later
 * member aliases one of the first four values, except the few that take new numbers.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums
{
    [DefaultValue(NotConnected)]
    public enum GeminiConnectedProjectStatus : byte
    {
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_NotConnected))]
        NotConnected = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Active))]
        Active = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Deleted))]
        Deleted = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Closed))]
        Closed = 3,
        Archived = Closed,
        Cancelled = Deleted,
        ClosedAtCommunication = Closed,
        CollaborationActive = Active,
        Connected = Active,
        ConnectedOnCreation = Active,
        /// <summary>
        /// ConnectionLost, DownloadedNotConnected, Draft and SubContractorInProgress take their
        /// list positions (10, 13, 14 and 27) as new values.
        /// </summary>
        ConnectionLost = 10,
        Created = Active,
        DeletedAtCommunication = Deleted,
        DownloadedNotConnected = 13,
        Draft = 14,
        Ended = Closed,
        Initialized = NotConnected,
        Linked = Active,
        LinkedToExternalProject = Active,
        Locked = Closed,
        MergedAfterCreation = Active,
        NoConnection = NotConnected,
        None = NotConnected,
        NotConnected_Restricted = NotConnected,
        NotConnected_Working = NotConnected,
        Ok = Active,
        Registered = Active,
        SubContractorInProgress = 27,
        Synchronized = Active,
        ToBeDeleted = Deleted,
        UpToDate = Active,
        /// <summary>
        /// active and deleted differ from Active and Deleted only by letter case and share their
        /// values.
        /// </summary>
        active = Active,
        deleted = Deleted,
        /// <summary>
        /// Synced and OutOfSync both equal Active (1), so they cannot be told apart once stored.
        /// </summary>
        Synced = Active,
        OutOfSync = Active
    }
}
