/*
 * Lists post number types as a byte. SubjectChapter to Type6 (1 to 16) have localized names from
 * Resources keys. From A onward, members have no Display attribute and take explicit numbers that
 * follow their list position, ending with WorkCode at 152, which stays inside the byte range.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// DefaultValue(None) matches the zero default. Ingen, NotBound and User are aliases of None, so
/// all four read back as 0.
/// </summary>
[DefaultValue(None)]
public enum PostnrType : byte
{
    [Display(Description = "")]
        None = 0,
        /// <summary>
        /// Display keys here do not mirror the member names: SubjectChapter uses
        /// PostnrType_Chapter1 and BuildingPart uses PostnrType_Chapter2. Renaming a member
        /// therefore leaves its resource key unchanged.
        /// </summary>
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
        /// <summary>
        /// RequisitionId is looked up under the key PostnrType_RekvID.
        /// </summary>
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
        Type6 = 16,
        /// <summary>
        /// Because numbers follow list position, each alias leaves its slot unused: 28
        /// (Bygningsdel), 81 (Ingen), 105 to 107 (NotBound, Nr2, Nr3), 131 and 132 (SequenceId1,
        /// SequenceId2) and 151 (User). The next free number after WorkCode is 153.
        /// </summary>
        A = 17,
        Activity = 18,
        AdministrativeOrganization = 19,
        AdministrativePlace = 20,
        Alternativ1 = 21,
        AnleggsDelPostnr = 22,
        Area = 23,
        AvdelingsDelPostnr = 24,
        B = 25,
        Belop = 26,
        Besiktningsprogram = 27,
        /// <summary>
        /// Bygningsdel equals BuildingPart (2), so the two are the same stored value.
        /// </summary>
        Bygningsdel = BuildingPart,
        C = 29,
        Category = 30,
        Chapter = 31,
        /// <summary>
        /// The Chapter pattern members are each separate values (32 to 47), not aliases of Chapter
        /// (31). A test for Chapter does not match ChapterNNN.
        /// </summary>
        ChapterAAN = 32,
        ChapterAN = 33,
        ChapterANNAN = 34,
        ChapterANNANN = 35,
        ChapterANNN = 36,
        ChapterANNNN = 37,
        ChapterNANN = 38,
        ChapterNNAN = 39,
        ChapterNNANN = 40,
        ChapterNNN = 41,
        ChapterNNNAN = 42,
        ChapterNNNANN = 43,
        ChapterNNNN = 44,
        ChapterNNNNANNN = 45,
        ChapterNNNNANNNN = 46,
        ChapterNNNNN = 47,
        Characteristic = 48,
        CollectionOfObjects = 49,
        ContinuousSequenceNumber = 50,
        CpDelPostnr = 51,
        CuTypeElNr = 52,
        CurvesAndSurfaces = 53,
        Custom = 54,
        D = 55,
        Department = 56,
        E = 57,
        Elementtype = 58,
        Energiforbruk = 59,
        Energimengde = 60,
        EnergimengdeMaks = 61,
        EnergimengdeMinimum = 62,
        Energipris = 63,
        EnhetsDelPostnr = 64,
        EquipmentComponent = 65,
        F = 66,
        Fag = 67,
        Flere = 68,
        Fritekst = 69,
        FyllingsnivaMagasin = 70,
        FyllingsnivaProjisert = 71,
        G = 72,
        GammelTiltakstype1 = 73,
        GammelTiltakstype2 = 74,
        Generic = 75,
        Group = 76,
        H = 77,
        I = 78,
        ISystemOfPlace = 79,
        Immovable = 80,
        Ingen = None,
        InitialSequenceNumber = 82,
        InnmatingsnivaMagasin = 83,
        InnmatingsnivaVass = 84,
        J = 85,
        K = 86,
        Komponent = 87,
        KonsesjonsgrenserRegulantens_maloppgave = 88,
        KontraktsDelPostnr = 89,
        L = 90,
        Level = 91,
        M = 92,
        MainPostGroup = 93,
        Matrise = 94,
        MaxLevels = 95,
        MeasurementJob = 96,
        MeasurementTask = 97,
        Middelere_forlopsprisindeks = 98,
        Midlere_spotpris = 99,
        Milepael = 100,
        N = 101,
        NasjonalPostKategori = 102,
        NccsSkadeTiltakskode = 103,
        Nedbor = 104,
        NotBound = None,
        /// <summary>
        /// Nr2 and SequenceId1 equal SequenceNr1 (3), and Nr3 and SequenceId2 equal SequenceNr2
        /// (4). SekvensNr (130), SequenceNr (133) and SequenceNumber (134) are distinct values of
        /// their own.
        /// </summary>
        Nr2 = SequenceNr1,
        Nr3 = SequenceNr2,
        ObjectCharacteristic = 108,
        Operation = 109,
        OrdningsKode = 110,
        P = 111,
        Part = 112,
        Position = 113,
        /// <summary>
        /// PostGroup1 to PostGroup7 are 114 to 120, separate from Group1 (5), Group2 (6) and Group
        /// (76).
        /// </summary>
        PostGroup1 = 114,
        PostGroup2 = 115,
        PostGroup3 = 116,
        PostGroup4 = 117,
        PostGroup5 = 118,
        PostGroup6 = 119,
        PostGroup7 = 120,
        Q = 121,
        ReferenceSystem = 122,
        Regionavgrensning = 123,
        /// <summary>
        /// Rekvisisjon1 to Rekvisisjon4 (124 to 127) are distinct from RequisitionId (10).
        /// </summary>
        Rekvisisjon1 = 124,
        Rekvisisjon2 = 125,
        Rekvisisjon3 = 126,
        Rekvisisjon4 = 127,
        ResourceType = 128,
        Section = 129,
        SekvensNr = 130,
        SequenceId1 = SequenceNr1,
        SequenceId2 = SequenceNr2,
        SequenceNr = 133,
        SequenceNumber = 134,
        SubChapter = 135,
        SubDrawing = 136,
        SubElement = 137,
        SubGroup = 138,
        SubItem = 139,
        Subcategory = 140,
        SubclassPostGroup = 141,
        Subdepartment = 142,
        Submission = 143,
        Subsystem = 144,
        TenderPosition = 145,
        TenderSequence = 146,
        TfmElNr = 147,
        TfmType = 148,
        Tilstand = 149,
        Trade = 150,
        User = None,
        /// <summary>
        /// WorkCode at 152 is the highest value. Any number above 255 does not fit the byte type
        /// and fails to compile.
        /// </summary>
        WorkCode = 152
}
