/*
 * Measurement kind as a byte. AccumulatedValue, DailyValue and MinMaxWithTimeStamp alias Total,
 * Differential and CalculatedDifferential.
 */
namespace Misazo.MeldeVan.Domain.Enums;


public enum MeasurementType : byte
{
    Differential = 0,
        CalculatedDifferential = 1,
        Total = 2,
    AccumulatedValue = Total,
    DailyValue = Differential,
    MinMaxWithTimeStamp = CalculatedDifferential
}
