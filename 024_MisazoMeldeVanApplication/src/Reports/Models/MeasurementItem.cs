/*
 * Models one measurement entry against a budget post. It keeps this period's quantity and the
 * earlier quantity, and derives totals, the percent of the budgeted quantity, a price at the
 * budget's unit price, and labels built from localized Resources strings. Every member that reads
 * Budget needs it set. Documents, DocumentKeys and Pictures start as empty arrays, not null.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Properties;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class MeasurementItem
    {
        public Guid Id { get; set; }

        public Guid? GeminiConnectedId { get; set; }

        public Guid? GeminiConnectedRelatedId { get; set; }

        public MeasurementStatus MeasurementStatus { get; set; }

        public decimal Quantity { get; set; }

        public int SequenceNr { get; set; }

        public int SequenceNr2 { get; set; }

        public DateTime? Date { get; set; }

        public bool IsClosing { get; set; }

        public string InternalNotes { get; set; }

        public string DescriptionRtf { get; set; }

        public string ObjectName { get; set; }

        public decimal PrevQuantity { get; set; }

        public decimal ObjectPrevQuantity { get; set; }

        public Budget Budget { get; set; }

        public string[] Documents { get; set; } = Array.Empty<string>();
        
        public Guid[] DocumentKeys { get; set; } = Array.Empty<Guid>();

        public MeasurementItemPicture[] Pictures { get; set; } = Array.Empty<MeasurementItemPicture>();

        public decimal PostPercent
        {
            get
            {
                // Guards the division, so a Budget.Quantity of 0 gives 0. Example: Quantity 3 plus
                // PrevQuantity 2 against Budget.Quantity 20 gives 25.
                if (Budget.Quantity != 0)
                    return TotalQuantity / Budget.Quantity * 100;

                return 0;
            }
        }

        public decimal TotalQuantity => Quantity + PrevQuantity;

        /// <summary>
        /// Same value as Quantity; the object and post totals differ only in the previous amount
        /// added.
        /// </summary>
        public decimal ObjectQuantity => Quantity;

        public decimal ObjectTotalQuantity => ObjectQuantity + ObjectPrevQuantity;

        /// <summary>
        /// Prices only this period's quantity, not the total: Quantity 4 at unit price 15 gives 60.
        /// </summary>
        public decimal CalculatedPrice => Quantity * Budget.UnitPrice;

        /// <summary>
        /// Picks the closing or the regular label, then appends both sequence numbers, as in "label
        /// 3 - 1".
        /// </summary>
        public string Measurement => $"{(IsClosing ? Resources.MeasurementClosing : Resources.MeasurementRegular)} {SequenceNr} - {SequenceNr2}";
        /// <summary>
        /// Closing entries pass only the post number to the template. Regular entries pass the
        /// sequence pair as the first argument and the post number as the second.
        /// </summary>
        public string MeasurementPost =>
            IsClosing ? 
                string.Format(Resources.MeasurementClosingPost, Budget.PostNr) : 
                string.Format(Resources.MeasurementPost, $"{SequenceNr} - {SequenceNr2}", Budget.PostNr);
    }
}
