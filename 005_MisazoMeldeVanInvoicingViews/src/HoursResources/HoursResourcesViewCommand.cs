namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;
