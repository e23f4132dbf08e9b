/*
 * Holds one row of the request trace grid; each property feeds the column whose field name matches
 * it.
 */
using System;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging.Models;

public class RequestMessage
{
    public Type Type { get; set; }

    public string Request { get; set; }

    public string ErrorMessage { get; set; }

    public bool Completed { get; set; }
    
    public double? Duration { get; set; }
}
