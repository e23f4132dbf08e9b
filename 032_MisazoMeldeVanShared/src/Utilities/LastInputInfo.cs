/*
 * Groups two unsigned 32-bit fields in one internal value type.
 */
namespace Misazo.MeldeVan.Shared.Utilities
{
    /// <summary>
    /// Structs default to sequential layout, so the field order is kept.
    /// </summary>
    internal struct LastInputInfo
    {
        public uint CbSize;
        public uint DwTime;
    }
}
