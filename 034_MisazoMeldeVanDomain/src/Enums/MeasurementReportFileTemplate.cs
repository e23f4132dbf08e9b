/*
 * Two measurement report file templates, each with a localized name. None is an alias of
 * DatePostNrNoticeNr (0), so it is also the default and the zero value.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(DatePostNrNoticeNr)]
public enum MeasurementReportFileTemplate : byte
{
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementReportFileTemplate_DatePostNrNoticeNr))]
        DatePostNrNoticeNr = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.MeasurementReportFileTemplate_PostNrNoticeNrDate))]
        PostNrNoticeNrDate = 1,
        None = DatePostNrNoticeNr
}
