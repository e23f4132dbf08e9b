/*
 * Exposes two sequence numbers as strings for types that are compared by them.
 */
namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface ISequenceNrComparable
    {
        string SequenceNr1 { get; }

        string SequenceNr2 { get; }
    }
}
