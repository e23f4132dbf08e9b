/*
 * Presents an addition as a selectable row, with its key, parent, project, name, number, status
 * and type, and derives display text from them. Only Selected routes its setter through the base
 * class's SetField. Every other property is a plain auto-property or a read-only projection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Domain.Custom;

public class AdditionalCost : ChangeTrackingEntity
{
    /// <summary>
    /// Id is a read-only alias of AdditionId and has no storage of its own.
    /// </summary>
    public Guid Id { get { return AdditionId; } }
    public Guid AdditionId { get; set; }
    public Guid? ParentId { get; set; }
    public Guid ProjectId { get; set; }
    public string Name { get; set; }
    public string Fullname
    {
        get
        {
            // Builds a temporary Addition from Name, Number and AdditionType. The row's full name
            // therefore follows whatever rule Addition.Fullname applies.
            return new Addition
            {
                Name = Name,
                Number = Number,
                AdditionType = AdditionType
            }.Fullname;
        }
    }
    /// <summary>
    /// Type and Status return the GetName text of the enum values.
    /// </summary>
    public string Type { get { return AdditionType.GetName(); } }
    public string Status { get { return AdditionStatus.GetName(); } }
    public string Number { get; set; }
    public AdditionStatus AdditionStatus { get; set; }
    public AdditionType AdditionType { get; set; }
    private bool _selected;
    public bool Selected
    {
        get
        {
            return _selected;
        }
        set
        {
            SetField(ref _selected, value);
        }
    }
}
