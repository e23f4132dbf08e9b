/*
 * Config.Net setting for the product market, read as an enum and defaulting to Norway.
 */
using Config.Net;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Svc.Interfaces
{
    public interface IProduct
    {
        [Option(DefaultValue = nameof(ProductMarket.Norway))]
        ProductMarket Market { get; }
    }
}
