/*
 * Maps between AdditionSpec and ContractType for the six Ns values and tests whether a spec is one
 * of them. The two mappings are inverses only for those six: any other spec becomes
 * ContractType.None, and any other contract type becomes AdditionSpec.Regular.
 */
namespace Misazo.MeldeVan.Domain.Enums;

public static class AdditionSpecExtensions
{
	public static ContractType ToContractType(this AdditionSpec spec) => spec switch
	{
		AdditionSpec.Ns8405 => ContractType.Ns8405,
		AdditionSpec.Ns8406 => ContractType.Ns8406,
		AdditionSpec.Ns8407 => ContractType.Ns8407,
		AdditionSpec.Ns8415 => ContractType.Ns8415,
		AdditionSpec.Ns8416 => ContractType.Ns8416,
		AdditionSpec.Ns8417 => ContractType.Ns8417,
		_ => ContractType.None
	};

    /// <summary>
    /// The receiver b is never read; the result depends only on ct.
    /// </summary>
    public static AdditionSpec FromContractType(this AdditionSpec b, ContractType ct) => ct switch
    {
        ContractType.Ns8405 => AdditionSpec.Ns8405,
        ContractType.Ns8406 => AdditionSpec.Ns8406,
        ContractType.Ns8407 => AdditionSpec.Ns8407,
        ContractType.Ns8415 => AdditionSpec.Ns8415,
        ContractType.Ns8416 => AdditionSpec.Ns8416,
        ContractType.Ns8417 => AdditionSpec.Ns8417,
        _ => AdditionSpec.Regular,
    };

	public static bool IsNs(this AdditionSpec spec) =>
		spec is AdditionSpec.Ns8405 or AdditionSpec.Ns8406 or AdditionSpec.Ns8407 or AdditionSpec.Ns8415 or AdditionSpec.Ns8416 or AdditionSpec.Ns8417;
}
