/*
 * Carries a project id and a flag for whether it came from the measurement view.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class MeasurementChangedArgs
    {
        public Guid ProjectId { get; set; }
        public bool FromMeasurementView { get; set; }
    }
}
