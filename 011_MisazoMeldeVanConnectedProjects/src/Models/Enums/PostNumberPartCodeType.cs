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
        AdministrativeOrganization,
        AdministrativePlace,
        Part,
        CollectionOfObjects,
        CurvesAndSurfaces,
        Section,
        ReferenceSystem,
        ISystemOfPlace,
        ObjectCharacteristic,
        Characteristic,
        Immovable,
        EquipmentComponent,
        Activity,
        Position,
        MeasurementTask,
        MeasurementJob,
        SequenceNumber,
        Level1,
    }
}
