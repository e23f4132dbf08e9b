using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Infrastructure.Services;

/// <summary>
/// Copy and paste of budget rows, calculations, measurement items and other data between views.
/// </summary>
public interface IClipboard
{
    void SetBudgets(List<Budget> budgets);

    List<Budget> GetBudgets();

    void SetCalculations(List<Calculation> calculations);

    List<Calculation> GetCalculations();

    void SetMeasurementItems(List<MeasurementItem> measurementItems);

    List<MeasurementItem> GetMeasurementItems();

    void SetData<T>(T data, string name = null) where T : class;

    T GetData<T>(string name = null) where T : class;

    void Clear();
}
