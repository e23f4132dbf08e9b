/*
 * Config.Net settings contract; Market falls back to Norway when no value is configured.
 */
using Config.Net;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IProduct
{
    [Option(DefaultValue = "Norway")]
    Domain.Enums.ProductMarket Market { get; }
}
