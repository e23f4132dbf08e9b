/*
 * Plain mutable data carrier with no logic, flattening budget, project, pricing, numbering and
 * description fields into one object together with its ExperienceCalculation rows. It implements
 * IBudgetComparable and ISequenceNrComparable, so the members those interfaces declare must stay
 * public here.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Models;

public class BudgetExperience : IBudgetComparable, ISequenceNrComparable
{
    public Guid BudgetId { get; set; }
    public Guid ProjectId { get; set; }
    public Guid? AdditionId { get; set; }
    public string Standard { get; set; }
    public bool Priority { get; set; }
    public DateTime Created { get; set; }
    public bool IsPriceLocked { get; set; }
    public string WorkCode { get; set; }
    public decimal UnitCost { get; set; }
    public decimal Quantity { get; set; }
    public string UnitName { get; set; }
    public string ProjectName { get; set; }
    public Guid? DescriptionTextId { get; set; }
    public string PostNr { get; set; }
    public string ChapterPath { get; set; }
    public string SequenceNr1 { get; set; }
    public string SequenceNr2 { get; set; }
    public string DescriptionRtf { get; set; }
    /// <summary>
    /// Not initialized here, so it stays null until a caller assigns a list.
    /// </summary>
    public List<ExperienceCalculation> Calculations { get; set; }
}
