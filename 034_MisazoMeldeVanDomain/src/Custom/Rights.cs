/*
 * A pair of read and write masks, folded together by UserPermission.Accumulate.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class Rights
{
    public long Read { get; set; }

    public long Write { get; set; }
}
