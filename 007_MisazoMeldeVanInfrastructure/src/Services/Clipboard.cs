/*
 * Copies domain lists to and from the Windows Forms clipboard as JSON text stored under a format
 * name. The format name defaults to the full name of the requested type. Each typed Set method
 * goes through SetData and each Get method goes through GetData, so a paste only finds data that
 * was copied under the same type. All instances share one static data object, so formats set by
 * different calls accumulate on it until Dispose replaces it.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using DataObject = System.Windows.Forms.DataObject;
using IDataObject = System.Windows.Forms.IDataObject;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class Clipboard : IClipboard, IDisposable
{
    public Clipboard(IJsonSerializer jsonSerializer)
    {
        _jsonSerializer = jsonSerializer;
    }

    public void SetBudgets(List<Budget> budgets)
    {
        SetData(budgets);
    }

    public List<Budget> GetBudgets()
    {
        return GetData<List<Budget>>();
    }

    public void SetCalculations(List<Calculation> calculations)
    {
        foreach (var calc in calculations)
        {
            // Calculations are copied without their Budget reference, so pasted calculations come
            // back with Budget set to null.
            calc.Budget = null;
        }
        SetData(calculations);
    }

    public List<Calculation> GetCalculations()
    {
        return GetData<List<Calculation>>();
    }

    public void SetMeasurementItems(List<MeasurementItem> measurementItems)
    {
        SetData(measurementItems);
    }

    public List<MeasurementItem> GetMeasurementItems()
    {
        return GetData<List<MeasurementItem>>();
    }

    public void SetData<T>(T data, string name = null) where T : class
    {
        name ??= typeof(T).FullName;

        var text = _jsonSerializer.Serialize(data);
        _dataObject.SetData(name, false, text);
        // Passing false means the data is not kept on the clipboard after the application exits.
        System.Windows.Forms.Clipboard.SetDataObject(_dataObject, false);
    }

    public T GetData<T>(string name = null) where T : class
    {
        name ??= typeof(T).FullName;

        IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
        if (dataObject?.GetDataPresent(name) is true)
        {
            var content = dataObject.GetData(name) as string;
            if (content is not null)
            {
                if (_jsonSerializer.TryDeserialize<T>(content) is (true, var result))
                {
                    return result;
                }
            }
        }

        // A missing format, content that is not a string, or a failed deserialization all return
        // null.
        return default;
    }

    public void Clear()
    {
        System.Windows.Forms.Clipboard.Clear();
    }

    public void Dispose()
    {
        Clear();
        // Replaces the static instance with an empty one, so formats set earlier are dropped.
        _dataObject = new DataObject();
    }

    private readonly IJsonSerializer _jsonSerializer;

    private static IDataObject _dataObject = new DataObject();
}
