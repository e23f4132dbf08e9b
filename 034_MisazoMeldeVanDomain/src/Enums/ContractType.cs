using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(None)]
[Flags]
public enum ContractType : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8405))]
        Ns8405 = 1 << 1,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8406))]
        Ns8406 = 1 << 2,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8407))]
        Ns8407 = 1 << 3,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8415))]
        Ns8415 = 1 << 4,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8416))]
        Ns8416 = 1 << 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_NS8417))]
        Ns8417 = 1 << 7,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ContractType_REGULAR))]
        Regular = 1 << 5,

        // The values below are kinds the callers only compare and switch on, never combine; all
        // eight bits are taken by the flags above, so they get the free byte values in between
        // (Project.ContractType is a tinyint column).
        ContractGroup = 1,
        Subcontract = 3,
        IncomingInvoice = 5,
        OverMetering = 6,
        ProductionPlanPrognosis = 7,
        ProjectContract = 9,

        // Project standards of the connected project service (007 TypeConverter).
        BasicContract = Ns8405,
        Basic = Ns8406,
        Expanded = Ns8407,
        Full = Ns8415,
        MetaData = Ns8416,
        Postnr = Ns8417,
        Undefined = None,
}
