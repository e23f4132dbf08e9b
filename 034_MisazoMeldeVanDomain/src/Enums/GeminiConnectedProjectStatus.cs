using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums
{
    /// <summary>
    /// Deleted is 2 and Closed is 3 here, the reverse of GeminiConnectedContractStatus. Values must
    /// not be copied between the two enums by number.
    /// </summary>
    [DefaultValue(NotConnected)]
    public enum GeminiConnectedProjectStatus : byte
    {
        /// <summary>
        /// Every member, including the default, has a resource label, so NotConnected shows text,
        /// not a blank.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_NotConnected))]
        NotConnected = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Active))]
        Active = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Deleted))]
        Deleted = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.GeminiConnectedProjectStatus_Closed))]
        Closed = 3,
        Archived = 4,
        Cancelled = 5,
        ClosedAtCommunication = 6,
        CollaborationActive = 7,
        Connected = 8,
        ConnectedOnCreation = 9,
        ConnectionLost = 10,
        Created = 11,
        DeletedAtCommunication = 12,
        DownloadedNotConnected = 13,
        Draft = 14,
        Ended = 15,
        Initialized = 16,
        Linked = 17,
        LinkedToExternalProject = 18,
        Locked = 19,
        MergedAfterCreation = 20,
        NoConnection = 21,
        None = 22,
        NotConnected_Restricted = 23,
        NotConnected_Working = 24,
        Ok = 25,
        Registered = 26,
        SubContractorInProgress = 27,
        Synchronized = 28,
        ToBeDeleted = 29,
        UpToDate = 30,
        active = 31,
        deleted = 32,
        Synced = 33,
        OutOfSync = 34
    }
}
