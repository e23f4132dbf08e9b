/*
 * Which addition date a filter uses; CreatedDate is the declared default.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Domain.Enums;

[DefaultValue(CreatedDate)]
public enum AdditionFilterDateType
{
    CreatedDate,
    WarningDate,
    DeadlineDate
}
