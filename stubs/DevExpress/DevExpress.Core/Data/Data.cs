// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum SummaryMode { AllRows, Selection, Mixed }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum UnboundExpressionMode { Default, UseDataSource, UseDisplayText, UseValue }
    public enum ClipboardMode { Default, PlainText, Formatted }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
    public delegate void CustomSummaryExistEventHandler(object sender, CustomSummaryExistEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Arguments of a custom summary step (start, one row, finish).</summary>
    public partial class CustomSummaryEventArgs : EventArgs
    {
        readonly Func<string, object> _getValue;
        readonly Func<int, object, object> _getGroupSummary;
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int controllerRow, object totalValue, object fieldValue, int groupRowHandle, CustomSummaryProcess summaryProcess, object item, int groupLevel,
            Func<string, object> getValue = null, Func<int, object, object> getGroupSummary = null)
        {
            ControllerRow = controllerRow; TotalValue = totalValue; FieldValue = fieldValue; GroupRowHandle = groupRowHandle; SummaryProcess = summaryProcess;
            Item = item; GroupLevel = groupLevel; _getValue = getValue; _getGroupSummary = getGroupSummary;
        }
        public int ControllerRow { get; }
        public int RowHandle => ControllerRow;
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public object FieldValue { get; }
        public int GroupRowHandle { get; }
        public int GroupLevel { get; }
        public CustomSummaryProcess SummaryProcess { get; }
        public object Item { get; }
        public object Row { get; set; }
        public SummaryMode Mode { get; set; }
        public bool IsTotalSummary => GroupRowHandle == 0;
        public bool IsGroupSummary => GroupRowHandle != 0;
        /// <summary>
        /// With no delegate, as after the parameterless constructor, GetValue and GetGroupSummary
        /// give null here; DevExpress reads these values from the bound data.
        /// </summary>
        public object GetValue(string fieldName) => _getValue?.Invoke(fieldName);
        public object GetGroupSummary(int groupRowHandle, object summaryItem) => _getGroupSummary?.Invoke(groupRowHandle, summaryItem);
    }

    public partial class CustomSummaryExistEventArgs : EventArgs
    {
        public CustomSummaryExistEventArgs(int groupRowHandle, int groupLevel, object item) { GroupRowHandle = groupRowHandle; GroupLevel = groupLevel; Item = item; }
        public int GroupRowHandle { get; }
        public int GroupLevel { get; }
        public object Item { get; }
        public bool Exists { get; set; } = true;
        public bool IsTotalSummary => GroupRowHandle == 0;
        public bool IsGroupSummary => GroupRowHandle != 0;
    }

    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public partial class UnboundColumnInfo
    {
        public string Name { get; set; }
        public UnboundColumnType ColumnType { get; set; }
        public string Expression { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.Data.Internal
{
    /// <summary>Helpers from the data library's internal namespace.</summary>
    public static partial class SafeProcess
    {
        public static void Start(string fileName) => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
        public static void Open(string fileName) => Start(fileName);
    }
}
