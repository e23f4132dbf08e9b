using System.ComponentModel;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums
{
    /// <summary>
    /// None means no code type has been set.
    /// </summary>
    [DefaultValue(None)]
    public enum PostNumberPartCodeType
    {
        /// <summary>
        /// The values below are numbered by position; insert nothing before the end.
        /// </summary>
        None = 0,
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
        AdministrativeOrganization = DisciplineChapter,
        AdministrativePlace = BuildingPart,
        Part = MainSerialNumber,
        CollectionOfObjects = SubSerialNumber,
        CurvesAndSurfaces = MainGroup,
        Section = SubGroup,
        ReferenceSystem = Place,
        ISystemOfPlace = Element,
        ObjectCharacteristic = Process,
        Characteristic = RequisitionId,
        Immovable = Type1,
        EquipmentComponent = Type2,
        Activity = Type3,
        Position = Type4,
        MeasurementTask = Type5,
        MeasurementJob = Type6,
        SequenceNumber = MainSerialNumber,
        Level1 = DisciplineChapter,
    }
}
