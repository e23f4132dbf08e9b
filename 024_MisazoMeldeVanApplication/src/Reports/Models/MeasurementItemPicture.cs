/*
 * Pairs an image's bytes with its description for a measurement item.
 */
namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class MeasurementItemPicture
    {
        public string Description { get; set; }

        public byte[] Image { get; set; }
    }
}
