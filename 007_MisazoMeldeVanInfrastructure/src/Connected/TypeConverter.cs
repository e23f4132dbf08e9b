/*
 * Translates enum values between the connected project service's models and the domain enums, in
 * both directions. Project standards and contract types map one to one across six pairs, so a
 * round trip through ConvertStandard and ConvertContractType returns the original value for those
 * six. Any other input falls to Undefined or None. Post number part types convert one way only,
 * through a lookup table. The methods change no state and share only that read-only table, so call
 * order does not matter.
 */
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Domain.Enums;
using ContractType = Misazo.MeldeVan.Domain.Enums.ContractType;

namespace Misazo.MeldeVan.Infrastructure.Connected
{
    public static class TypeConverter
    {
        /// <summary>
        /// Read-only lookup from the service's post number part types to the domain's. Each entry
        /// pairs members with the same name, and the table is built once when the class is first
        /// used.
        /// </summary>
        static readonly Dictionary<PostnrType, PostNumberPartCodeType> PostnrTypes = new()
        {
            { PostnrType.AdministrativeOrganization, PostNumberPartCodeType.AdministrativeOrganization },
            { PostnrType.AdministrativePlace, PostNumberPartCodeType.AdministrativePlace },
            { PostnrType.Part, PostNumberPartCodeType.Part },
            { PostnrType.CollectionOfObjects, PostNumberPartCodeType.CollectionOfObjects },
            { PostnrType.CurvesAndSurfaces, PostNumberPartCodeType.CurvesAndSurfaces },
            { PostnrType.Section, PostNumberPartCodeType.Section },
            { PostnrType.ReferenceSystem, PostNumberPartCodeType.ReferenceSystem },
            { PostnrType.ISystemOfPlace, PostNumberPartCodeType.ISystemOfPlace },
            { PostnrType.ObjectCharacteristic, PostNumberPartCodeType.ObjectCharacteristic },
            { PostnrType.Characteristic, PostNumberPartCodeType.Characteristic },
            { PostnrType.Immovable, PostNumberPartCodeType.Immovable },
            { PostnrType.EquipmentComponent, PostNumberPartCodeType.EquipmentComponent },
            { PostnrType.Activity, PostNumberPartCodeType.Activity },
            { PostnrType.Position, PostNumberPartCodeType.Position },
            { PostnrType.MeasurementTask, PostNumberPartCodeType.MeasurementTask },
            { PostnrType.MeasurementJob, PostNumberPartCodeType.MeasurementJob }
        };
        /// <summary>
        /// Six standards have a matching contract type. For example, NS_3453 becomes Expanded, and
        /// ConvertContractType turns Expanded back into NS_3453. Any other standard, including
        /// None, becomes Undefined.
        /// </summary>
        public static ContractType ConvertStandard(ProjectStandard standard) => standard switch
        {
            ProjectStandard.NS_2768 => ContractType.BasicContract,
            ProjectStandard.NS_3453_M => ContractType.Basic,
            ProjectStandard.NS_3453 => ContractType.Expanded,
            ProjectStandard.NS_3420 => ContractType.Full,
            ProjectStandard.NS_3459_1 => ContractType.MetaData,
            ProjectStandard.NS_3459_2 => ContractType.Postnr,
            _ => ContractType.Undefined,
        };



        /// <summary>
        /// Only ContractingEntity and Contractor carry over. Every other service role becomes None in the
        /// domain.
        /// </summary>
        public static Domain.Enums.TenantRoleInProject ConvertTenantRole(Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject role) => role switch
        {
            Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject.ContractingEntity => Domain.Enums.TenantRoleInProject.ContractingEntity,
            Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject.Contractor => Domain.Enums.TenantRoleInProject.Contractor,
            _ => Domain.Enums.TenantRoleInProject.None,
        };
        /// <summary>
        /// Looks the type up in PostnrTypes. A type that has no entry in the table does not throw.
        /// </summary>
        public static PostNumberPartCodeType ConvertPostnrType(PostnrType type)
        {
            // Scans the table's pairs in order and takes the first matching value. If no key
            // matches, FirstOrDefault returns default(PostNumberPartCodeType), which is the enum's
            // zero value.
            return PostnrTypes.Where(c => c.Key == type).Select(c => c.Value).FirstOrDefault();
        }
        /// <summary>
        /// This is an extension method and the inverse of ConvertStandard for the six mapped pairs.
        /// Undefined, or any unlisted contract type, becomes ProjectStandard.None rather than a
        /// real standard.
        /// </summary>
        public static ProjectStandard ConvertContractType(this ContractType type) => type switch
        {
            ContractType.BasicContract => ProjectStandard.NS_2768,
            ContractType.Basic => ProjectStandard.NS_3453_M,
            ContractType.Expanded => ProjectStandard.NS_3453,
            ContractType.Full => ProjectStandard.NS_3420,
            ContractType.MetaData => ProjectStandard.NS_3459_1,
            ContractType.Postnr => ProjectStandard.NS_3459_2,
            _ => ProjectStandard.None,
        };
        /// <summary>
        /// Mirror of ConvertTenantRole. Roles other than ContractingEntity and Contractor become None on
        /// the service side.
        /// </summary>
        public static Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject ConvertTenantRoleInProject(this Domain.Enums.TenantRoleInProject role) => role switch
        {
            Domain.Enums.TenantRoleInProject.ContractingEntity => Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject.ContractingEntity,
            Domain.Enums.TenantRoleInProject.Contractor => Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject.Contractor,
            _ => Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject.None,
        };
    }
}
