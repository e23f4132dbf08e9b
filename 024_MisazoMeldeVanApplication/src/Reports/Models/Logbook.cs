/*
 * One daily log entry for reports: the date, rainfall text, two snow depths in centimetres, three
 * temperature readings, activities and a weather description.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Logbook
    {
        public DateTime LogDate { get; set; }

        public string RainFall { get; set; }

        public decimal Snow1Cm { get; set; }

        public decimal Snow2Cm { get; set; }

        public decimal Temperature1 { get; set; }

        public decimal Temperature2 { get; set; }

        public decimal Temperature3 { get; set; }

        public string Activities { get; set; }

        public string WeatherDescription { get; set; }
    }
}
