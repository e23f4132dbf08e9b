using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// Member names differ from some resource keys: SubjectChapter uses PostnrType_Chapter1,
/// BuildingPart uses PostnrType_Chapter2, and RequisitionId uses PostnrType_RekvID. Renaming a
/// member does not rename its label key.
/// </summary>
[DefaultValue(None)]
public enum PostnrType : byte
{
    /// <summary>
    /// None (0) is the default and shows blank. The numbers 1 to 16 are stored bytes, so inserting
    /// a member mid-list would remap every later part type in saved data.
    /// </summary>
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Chapter1))]
        SubjectChapter = 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Chapter2))]
        BuildingPart = 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_SequenceNr1))]
        SequenceNr1 = 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_SequenceNr2))]
        SequenceNr2 = 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Group1))]
        Group1 = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Group2))]
        Group2 = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Place))]
        Place = 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Element))]
        Element = 8,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Process))]
        Process = 9,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_RekvID))]
        RequisitionId = 10,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type1))]
        Type1 = 11,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type2))]
        Type2 = 12,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type3))]
        Type3 = 13,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type4))]
        Type4 = 14,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type5))]
        Type5 = 15,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.PostnrType_Type6))]
        Type6 = 16
}
