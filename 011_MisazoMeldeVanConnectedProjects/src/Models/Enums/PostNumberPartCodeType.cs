/*
 * Types of post number part codes. Sixteen base members are numbered from DisciplineChapter = 1 to
 * Type6 = 16. A second set of alias names reuses those values, and each alias carries a JSON name
 * attribute that points back at its base member.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums
{
    [DefaultValue(None)]
    public enum PostNumberPartCodeType
    {
        None = 0,
        /// <summary>
        /// Base members have implicit values, so their order fixes the numbers that the aliases
        /// below depend on.
        /// </summary>
        DisciplineChapter, 
        BuildingPart,
        MainSerialNumber,
        SubSerialNumber,
        MainGroup,
        SubGroup,
        Place,
        Element,
        Process,
        RequisitionId,
        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6,
        /// <summary>
        /// Each alias is equal to a base member and is written under that member's name. For
        /// example, Activity = Type3 = 13 and is written as "Type3".
        /// </summary>
        [JsonStringEnumMemberName(nameof(DisciplineChapter))] AdministrativeOrganization = DisciplineChapter,
        [JsonStringEnumMemberName(nameof(BuildingPart))] AdministrativePlace = BuildingPart,
        [JsonStringEnumMemberName(nameof(MainSerialNumber))] Part = MainSerialNumber,
        [JsonStringEnumMemberName(nameof(SubSerialNumber))] CollectionOfObjects = SubSerialNumber,
        [JsonStringEnumMemberName(nameof(MainGroup))] CurvesAndSurfaces = MainGroup,
        [JsonStringEnumMemberName(nameof(SubGroup))] Section = SubGroup,
        [JsonStringEnumMemberName(nameof(Place))] ReferenceSystem = Place,
        [JsonStringEnumMemberName(nameof(Element))] ISystemOfPlace = Element,
        [JsonStringEnumMemberName(nameof(Process))] ObjectCharacteristic = Process,
        [JsonStringEnumMemberName(nameof(RequisitionId))] Characteristic = RequisitionId,
        [JsonStringEnumMemberName(nameof(Type1))] Immovable = Type1,
        [JsonStringEnumMemberName(nameof(Type2))] EquipmentComponent = Type2,
        [JsonStringEnumMemberName(nameof(Type3))] Activity = Type3,
        [JsonStringEnumMemberName(nameof(Type4))] Position = Type4,
        [JsonStringEnumMemberName(nameof(Type5))] MeasurementTask = Type5,
        [JsonStringEnumMemberName(nameof(Type6))] MeasurementJob = Type6,
        /// <summary>
        /// MainSerialNumber has two aliases, Part and SequenceNumber, and DisciplineChapter has
        /// two, AdministrativeOrganization and Level1.
        /// </summary>
        [JsonStringEnumMemberName(nameof(MainSerialNumber))] SequenceNumber = MainSerialNumber,
        [JsonStringEnumMemberName(nameof(DisciplineChapter))] Level1 = DisciplineChapter,
    }
}
