/*
 * Extension methods that add behaviour to DevExpress WinForms controls: clear buttons on lookup
 * and combo editors, throttled grid and text events, grid columns and vertical-grid rows built
 * from an OpenAPI schema, conversion of spreadsheet cells to .NET types, and a dropdown menu of
 * custom reports. Schema columns in a GridView are mostly unbound, and a CustomUnboundColumnData
 * handler reads and writes them through the row's IJsonProperties dictionary. A report menu click
 * goes to ShowCustomReportAsync, which gets a loaded report from GetXtraReportAsync (itself
 * calling SyncParameters and filling any SqlDataSource) and then previews it or exports it to PDF
 * or XLSX. The throttling methods need a SynchronizationContext on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.DataAccess.Sql;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using EnumsNET;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Controls.Extensions
{
    using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

    public static class DevExpressExtensions
    {
        /// <summary>
        /// Adds a Delete-kind button whose click resets the editor to defaultValue, which is null
        /// unless one is given; calling this twice adds two buttons and two handlers.
        /// </summary>
        public static void AddClearButton(this LookUpEdit edit, object defaultValue = null)
        {
            var clearButton = new EditorButton(ButtonPredefines.Delete);
            // Index 1 puts the button after the first existing button; with no buttons, index 0 is
            // the only valid insert position.
            edit.Properties.Buttons.Insert(edit.Properties.Buttons.Count > 0 ? 1 : 0, clearButton);
            // The handler filters by Kind, so clicks on other buttons pass through untouched, but
            // any other Delete-kind button on the same editor would also reset the value.
            edit.ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                    ((LookUpEdit)s).EditValue = defaultValue;
            };
            // The button's lifetime is tied to the editor, so it is disposed when the editor is.
            edit.Disposed += (_, _) => clearButton.Dispose();
        }
        
        /// <summary>
        /// Lists the items once each under their text, in one column, and sets the chosen item's value.
        /// </summary>
        public static void ShowListItems(this LookUpEdit edit, List<ListItem> items)
        {
            edit.Properties.DataSource = items;
            edit.Properties.DisplayMember = nameof(ListItem.Text);
            edit.Properties.ValueMember = nameof(ListItem.Value);
            // Columns.Add appends, so a second call on the same editor adds a second Text column.
            edit.Properties.Columns.Add(new LookUpColumnInfo(nameof(ListItem.Text)));
            edit.Properties.ShowHeader = edit.Properties.ShowFooter = false;
        }

        /// <summary>
        /// Repository version: the sender is the in-place editor created from this repository item,
        /// which is why the cast of s is needed; the value is reset to null, not to a configurable
        /// default.
        /// </summary>
        public static void AddClearButton(this RepositoryItemLookUpEdit repository)
        {
            var clearButton = new EditorButton(ButtonPredefines.Delete);
            repository.Buttons.Insert(repository.Buttons.Count > 0 ? 1 : 0, clearButton);
            repository.ButtonClick += (s, e) => {
                if (e.Button.Kind == ButtonPredefines.Delete) {
                    if (s is LookUpEdit lookUpEdit) {
                        lookUpEdit.EditValue = null;

                        // When the editor is hosted in a bar, PostEditor pushes the cleared value
                        // from the active in-place editor to the bar edit item.
                        if (lookUpEdit.Parent is DockedBarControl dockedBarControl) {
                            dockedBarControl.Manager?.ActiveEditItemLink?.PostEditor();
                        }
                    }
                }
            };
            repository.Disposed += (_, _) => clearButton.Dispose();
        }

        /// <summary>
        /// Same pattern as the RepositoryItemLookUpEdit overload, for grid lookup editors.
        /// </summary>
        public static void AddClearButton(this RepositoryItemGridLookUpEdit repository)
        {
            var clearButton = new EditorButton(ButtonPredefines.Delete);
            repository.Buttons.Insert(repository.Buttons.Count > 0 ? 1 : 0, clearButton);
            repository.ButtonClick += (s, e) => {
                if (e.Button.Kind == ButtonPredefines.Delete) {
                    if (s is GridLookUpEdit lookUpEdit) {
                        lookUpEdit.EditValue = null;

                        if (lookUpEdit.Parent is DockedBarControl dockedBarControl) {
                            dockedBarControl.Manager?.ActiveEditItemLink?.PostEditor();
                        }
                    }
                }
            };
            repository.Disposed += (_, _) => clearButton.Dispose();
        }

        /// <summary>
        /// Same pattern again, for combo boxes; the sender is cast to ComboBoxEdit.
        /// </summary>
        public static void AddClearButton(this RepositoryItemComboBox repository)
        {
            var clearButton = new EditorButton(ButtonPredefines.Delete);
            repository.Buttons.Insert(repository.Buttons.Count > 0 ? 1 : 0, clearButton);
            repository.ButtonClick += (s, e) => {
                if (e.Button.Kind == ButtonPredefines.Delete) {
                    if (s is ComboBoxEdit comboBoxEdit) {
                        comboBoxEdit.EditValue = null;

                        if (comboBoxEdit.Parent is DockedBarControl dockedBarControl) {
                            dockedBarControl.Manager?.ActiveEditItemLink?.PostEditor();
                        }
                    }
                }
            };
            repository.Disposed += (_, _) => clearButton.Dispose();
        }

        /// <summary>
        /// Rx Throttle passes on an event only after dueTime passes with no further event, and then
        /// only the last one. With dueTime 300 ms and focus changes at 0, 100 and 200 ms, the
        /// handler runs once, near 500 ms, with the third change's arguments. The context is
        /// captured when this method is called; without one the call throws
        /// InvalidOperationException. Disposing the result unsubscribes from FocusedRowChanged.
        /// </summary>
        public static IDisposable ThrottleFocusedRowChanged(
            this GridView gridView, 
            Action<object, FocusedRowChangedEventArgs> handler, 
            TimeSpan dueTime)
        {
            return 
                Observable.FromEventPattern<FocusedRowChangedEventHandler, FocusedRowChangedEventArgs>(
                    h => gridView.FocusedRowChanged += h,
                    h => gridView.FocusedRowChanged -= h)
                .Throttle(dueTime)
                .ObserveOn(SynchronizationContext.Current ?? throw new InvalidOperationException())
                .Subscribe(c => handler(c.Sender, c.EventArgs));
        }
        
        /// <summary>
        /// Same throttling as ThrottleFocusedRowChanged. The handler runs after the event has
        /// already returned, so setting Cancel on the ChangingEventArgs cannot stop the change.
        /// </summary>
        public static IDisposable ThrottleEditValueChanging(
            this TextEdit edit, 
            Action<object, ChangingEventArgs> handler, 
            TimeSpan dueTime)
        {
            return 
                Observable.FromEventPattern<ChangingEventHandler, ChangingEventArgs>(
                    h => edit.EditValueChanging += h,
                    h => edit.EditValueChanging -= h)
                .Throttle(dueTime)
                .ObserveOn(SynchronizationContext.Current ?? throw new InvalidOperationException())
                .Subscribe(c => handler(c.Sender, c.EventArgs));
        }

        /// <summary>
        /// Selects the whole text on focus and on every click, so a click into an already focused
        /// editor selects all instead of only placing the caret.
        /// </summary>
        public static void AddAutoSelection(this TextEdit edit)
        {
            edit.Enter += (_, _) => edit.SelectAll();
            edit.Click += (_, _) => edit.SelectAll();
        }
        
        /// <summary>
        /// Selects every page from last to first, so each page has been selected once and the
        /// control ends on page 0; with 3 pages the order is 2, 1, 0. With no pages the loop does
        /// not run.
        /// </summary>
        public static void ReActivateTabs(this XtraTabControl ctrl)
        {
            for (int i = ctrl.TabPages.Count - 1; i >= 0; i--)
            {
                ctrl.SelectedTabPageIndex = i;
            }
        }
        
        /// <summary>
        /// GetSelectedRows returns row handles. Negative handles, which belong to group rows, are
        /// dropped, and so is any row that is not a T, so the list can be shorter than the
        /// selection.
        /// </summary>
        public static List<T> GetSelectedRows<T>(this GridView view) where T : class
        {
            return view.GetSelectedRows()
                .Where(t => t >= 0)
                .Select(t => view.GetRow(t) as T)
                .Where(c => c != null)
                .ToList();
        }
        
        /// <summary>
        /// Adds one column per schema property that has a type, named dynCol plus the key, and
        /// skips keys whose column already exists. Data flows through the CustomUnboundColumnData
        /// handler below rather than through row properties.
        /// </summary>
        public static void AddSchemaColumns(this GridView view, IOpenApiSchema schema, bool allowEdit = false, bool updateUnderlying = false, bool defaultVisible = false, bool addFieldNamePrefix = false)
        {
            // A null schema returns before the handler is attached and before RefreshData.
            if (schema is null) {
                return;
            }
            
            foreach (var (key, property) in schema.Properties) {

                if (property.Type.HasValue) {
                    string colName = $"dynCol{key}";
                    // Every call that gets past the null check still attaches one more
                    // CustomUnboundColumnData handler, even when every column already exists.
                    if (!view.Columns.Any(c => c.Name == colName)) {
                        GridColumn column = new GridColumn {
                            // The prefixed field name keeps the column apart from a row property of the same name.
                            FieldName = addFieldNamePrefix ? colName : key,
                            Name = colName,
                            Caption = property.Title,
                            Visible = defaultVisible
                        };
                        
                        column.OptionsColumn.AllowEdit = allowEdit;
                        // ReadOnly mirrors AllowEdit, so an editable column is never marked
                        // read-only and the reverse.
                        column.OptionsColumn.ReadOnly = !allowEdit;

                        // RemoveFlags strips the Null flag, so a nullable type such as
                        // Integer|Null matches the Integer case; a combination such as
                        // String|Integer matches no case and gets no format or unbound type.
                        switch (property.Type.Value.RemoveFlags(Microsoft.OpenApi.JsonSchemaType.Null)) {
                            case Microsoft.OpenApi.JsonSchemaType.Boolean:
                                column.UnboundType = UnboundColumnType.Boolean;
                                break;
                            
                            case Microsoft.OpenApi.JsonSchemaType.Integer:
                                column.DisplayFormat.FormatType = FormatType.Numeric;
                                column.UnboundType = UnboundColumnType.Integer;
                                break;
                            
                            case Microsoft.OpenApi.JsonSchemaType.Number:
                                column.DisplayFormat.FormatType = FormatType.Numeric;
                                column.UnboundType = UnboundColumnType.Decimal;
                                if (property.MultipleOf is > 0) {
                                    // The integer part of MultipleOf becomes the decimal-place
                                    // count: 2 gives "n2", while 0.01 truncates to 0 and gives
                                    // "n0".
                                    column.DisplayFormat.FormatString = "n" + decimal.ToInt32(property.MultipleOf.Value);
                                }
                                break;
                            
                            case Microsoft.OpenApi.JsonSchemaType.String:
                                if (property.Format == "date-time") {
                                    column.DisplayFormat.FormatType = FormatType.DateTime;
                                    // The short date pattern fits the handler below, which turns
                                    // DateTimeOffset values into their Date and drops the time.
                                    column.DisplayFormat.FormatString = "d";
                                    column.UnboundType = UnboundColumnType.DateTime;
                                } else if (property.Enum is { Count: > 0 }) {
                                    // With text editing disabled, the user can only pick one of
                                    // the schema's enum values.
                                    var cmb = new RepositoryItemComboBox();
                                    cmb.TextEditStyle = TextEditStyles.DisableTextEditor;
                                    foreach (var val in property.Enum) {
                                        cmb.Items.Add(val.GetValue<string>());
                                    }
                                    column.ColumnEdit = cmb;
                                    column.UnboundType = UnboundColumnType.String;
                                } else if (string.IsNullOrEmpty(property.Format)) {
                                    column.UnboundType = UnboundColumnType.String;
                                }
                                break;
                        }

                        view.Columns.Add(column);
                    }
                }
            }

            // Handles only columns named with the dynCol prefix and rows that implement
            // IJsonProperties; other columns and rows get no value from here.
            view.CustomUnboundColumnData += (_, args) => {
                if (args.Column.Name.StartsWith("dynCol")) {
                    if (args.Row is IJsonProperties jsonProps) {
                        IDictionary<string, object?> jsonDoc = jsonProps.DynamicProperties;
                        // The key is recovered from the column: with the prefix, key "price" gives
                        // FieldName "dynColprice" and the slice gives back "price"; without it,
                        // FieldName is already the key.
                        string key = addFieldNamePrefix ? args.Column.Name["dynCol".Length..] : args.Column.FieldName;

                        if (args.IsGetData) {
                            // A key missing from the dictionary leaves Value unset, so the cell
                            // shows empty.
                            if (jsonDoc.TryGetValue(key, out var val)) {
                                if (val is DateTimeOffset dto) {
                                    args.Value = dto.Date;
                                } else {
                                    args.Value = val;
                                }
                            }
                        } else if (args.IsSetData) {
                            // Edits go into the row's dictionary; UpdateJsonProperties runs only
                            // when updateUnderlying was passed.
                            jsonDoc[key] = args.Value;
                            if (updateUnderlying) {
                                jsonProps.UpdateJsonProperties();
                            }
                        }
                    }
                }
            };

            // RefreshData makes the grid fetch values for the newly added columns through the
            // handler.
            view.RefreshData();
        }
        
        /// <summary>
        /// Vertical grid version: rows are bound by FieldName equal to the key, with no unbound
        /// handler, so values come from the selected object's own members. There is no null check
        /// on schema, and Boolean properties get no special editor.
        /// </summary>
        public static void AddSchemaColumns(this VGridControl grid, IOpenApiSchema schema)
        {
            foreach (var (key, property) in schema.Properties) {
                if (property.Type.HasValue) {
                    var rowName = $"dynCol{key}";
                    if (!grid.Rows.Any(c => c.Name == rowName)) {
                        var row = new EditorRow {
                            Name = rowName,
                            Properties = {
                                Caption = property.Title,
                                FieldName = key
                            }
                        };

                        switch (property.Type.Value.RemoveFlags(Microsoft.OpenApi.JsonSchemaType.Null)) {
                            case Microsoft.OpenApi.JsonSchemaType.Integer:
                                row.Properties.DisplayFormat.FormatType = FormatType.Numeric;
                                break;
                            
                            case Microsoft.OpenApi.JsonSchemaType.Number:
                                row.Properties.DisplayFormat.FormatType = FormatType.Numeric;
                                if (property.MultipleOf is > 0) {
                                    row.Properties.DisplayFormat.FormatString = "n" + decimal.ToInt32(property.MultipleOf.Value);
                                }
                                break;
                            
                            case Microsoft.OpenApi.JsonSchemaType.String:
                                if (property.Format == "date-time") {
                                    row.Properties.DisplayFormat.FormatType = FormatType.DateTime;
                                    // The general pattern shows date and short time, and the date
                                    // editor lets the user pick both.
                                    row.Properties.DisplayFormat.FormatString = "g";
                                    row.Properties.RowEdit = new RepositoryItemDateEdit();
                                } else if (property.Enum is { Count: > 0 }) {
                                    var cmb = new RepositoryItemComboBox();
                                    cmb.TextEditStyle = TextEditStyles.DisableTextEditor;
                                    foreach (var val in property.Enum) {
                                        cmb.Items.Add(val.GetValue<string>());
                                    }
                                    row.Properties.RowEdit = cmb;
                                }
                                break;
                        }

                        grid.Rows.Add(row);
                    }
                }
            }
        }
        
        /// <summary>
        /// Converts a spreadsheet cell to the given type and falls back to a default rather than
        /// throwing for most failures. The default is a new instance for value types, which is 0 or
        /// false for primitives and null for Nullable&lt;T&gt;, and null for reference types. Types
        /// with no case here, such as Guid, always get that default.
        /// </summary>
        public static object ConvertTo(this CellValue cellValue, Type type) {
            var result = type.IsValueType ? Activator.CreateInstance(type) : null;

            // Empty and error cells return the default, whatever the target type is.
            if (cellValue.IsEmpty || cellValue.IsError) {
                return result;
            }
            
            // Nullable<T> is unwrapped so that int? uses the Int32 case.
            var typeCode = Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type);
            switch (typeCode) {
                case TypeCode.String:
                    result = cellValue.ToString();
                    break;
                case TypeCode.Char:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= char.MinValue && cellValue.NumericValue <= char.MaxValue) {
                        result = Convert.ToChar(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.SByte:
                    // Each integer case checks the range first, so an out-of-range number keeps
                    // the default instead of raising OverflowException. Convert rounds half to
                    // even: 2.5 becomes 2 and 3.5 becomes 4.
                    if (cellValue.IsNumeric && cellValue.NumericValue >= sbyte.MinValue && cellValue.NumericValue <= sbyte.MaxValue) {
                        result = Convert.ToSByte(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Byte:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= byte.MinValue && cellValue.NumericValue <= byte.MaxValue) {
                        result = Convert.ToByte(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Int16:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= short.MinValue && cellValue.NumericValue <= short.MaxValue) {
                        result = Convert.ToInt16(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Int32:
                    // Enums whose underlying type is int report TypeCode Int32, so they are parsed
                    // here from the cell's text, ignoring case; a parse failure is swallowed and
                    // keeps the default.
                    if ((Nullable.GetUnderlyingType(type) ?? type).BaseType == typeof(Enum)) {
                        try {
                            result = Enum.Parse(Nullable.GetUnderlyingType(type) ?? type, cellValue.TextValue, true);
                        } catch {
                        }
                    } else if (cellValue.IsNumeric && cellValue.NumericValue >= int.MinValue && cellValue.NumericValue <= int.MaxValue) {
                        result = Convert.ToInt32(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Int64:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= long.MinValue && cellValue.NumericValue <= long.MaxValue) {
                        result = Convert.ToInt64(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.UInt16:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= ushort.MinValue && cellValue.NumericValue <= ushort.MaxValue) {
                        result = Convert.ToUInt16(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.UInt32:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= uint.MinValue && cellValue.NumericValue <= uint.MaxValue) {
                        result = Convert.ToUInt32(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.UInt64:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= ulong.MinValue && cellValue.NumericValue <= ulong.MaxValue) {
                        result = Convert.ToUInt64(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Single:
                    if (cellValue.IsNumeric && cellValue.NumericValue >= float.MinValue && cellValue.NumericValue <= float.MaxValue) {
                        result = Convert.ToSingle(cellValue.NumericValue);
                    }
                    break;
                case TypeCode.Decimal:
                    // No range check here; the try/catch keeps the default when the double lies
                    // outside the decimal range and Convert.ToDecimal throws.
                    if (cellValue.IsNumeric) {
                        try {
                            result = Convert.ToDecimal(cellValue.NumericValue);
                        } catch {
                        }
                    }
                    break;
                case TypeCode.Double:
                    if (cellValue.IsNumeric) {
                        // Doubles need no conversion, because NumericValue is already a double.
                        result = cellValue.NumericValue;
                    }
                    break;
                case TypeCode.DateTime:
                    // Cells that hold a date are taken directly; text is trimmed and must exactly
                    // match one of DateFormats under the invariant culture.
                    if (cellValue.IsDateTime) {
                        result = cellValue.DateTimeValue;
                    } 
                    else if (cellValue.IsText && !string.IsNullOrWhiteSpace(cellValue.TextValue) &&
                             DateTime.TryParseExact(cellValue.TextValue.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) 
                    {
                        result = date;
                    }
                    break;
                case TypeCode.Boolean:
                    // Only real boolean cells convert; text such as TRUE keeps false.
                    if (cellValue.IsBoolean) {
                        result = cellValue.BooleanValue;
                    }
                    break;
            }

            return result;
        }
        
        /// <summary>
        /// Returns the letter heading of each column in the sheet's data range. Index i maps to
        /// column LeftColumnIndex + i - 1, so index and column number agree only when the range
        /// starts at column A: data in C to E gives ["", "C", "D", "E"], and index 1 is C.
        /// </summary>
        public static List<string> GetHeadings(this Worksheet worksheet) {
            CellRange range = worksheet.GetDataRange();
            List<string> columnsList = new List<string> {
                string.Empty
            }; // we need it to be 1-indexed
            for (int i = range.LeftColumnIndex; i <= range.RightColumnIndex; i++) {
                Column column = worksheet.Columns[i];
                columnsList.Add(column.Heading);
            }

            return columnsList;
        }
        
        public static void AddPictureViewer(this PictureEdit edit, int maxWidth, int maxHeight)
        {
            edit.MouseClick += (_, args) =>
            {
                // Only a left click on an edit that holds an image opens the dialog; other clicks
                // and empty edits do nothing.
                if (edit.Image is not null && args.Button == MouseButtons.Left)
                {
                    using var popup = new ImageDialog(edit.Image, maxWidth, maxHeight);
                    popup.Show();
                }
            };
        }

        /// <summary>
        /// With at least one report, turns the button into a dropdown with one item per report and
        /// returns a CompositeDisposable that owns the popup, the items and their click
        /// subscriptions. With none, it hides the button when it acts as a dropdown and returns
        /// Disposable.Empty.
        /// </summary>
        public static IDisposable AddCustomReportsMenu(this BarButtonItem buttonItem, List<ICustomReportSource> reports, Action<ReportParameters> filter = null, Func<Func<Task>, Task> callback = null)
        {
            if (reports.Count > 0) {
                buttonItem.ButtonStyle = BarButtonStyle.DropDown;
                var popupMenu = new PopupMenu(buttonItem.Manager);
                var disposable = new CompositeDisposable(popupMenu);
                foreach (var report in reports) {
                    var button = new BarButtonItem(popupMenu.Manager, report.Name);
                    popupMenu.AddItem(button);
                    disposable.Add(button);
                    var handler = button.OnAsyncItemClick((_, _) => {
                        // The filter changes the same ReportParameters object on each click, so
                        // its changes carry over to later clicks.
                        filter?.Invoke(report.ReportParameters);
                        // When a callback is given, it receives the show operation as a delegate
                        // and decides when to run and await it.
                        if (callback == null) {
                            return ShowCustomReportAsync(report);
                        } else {
                            return callback(() => ShowCustomReportAsync(report));
                        }
                    });
                    disposable.Add(handler);
                }

                buttonItem.DropDownControl = popupMenu;
                // The composite is also passed to DisposeWhen together with the button.
                disposable.DisposeWhen(buttonItem);
                return disposable;
            }

            if (buttonItem.ActAsDropDown) {
                buttonItem.Visibility = BarItemVisibility.Never;
            }
            return Disposable.Empty;
        }

        /// <summary>
        /// Loads the report and shows it in the report's output format. The report is disposed when
        /// this method ends, and an output format not listed produces nothing.
        /// </summary>
        private static async Task ShowCustomReportAsync(ICustomReportSource report)
        {
            using var repx = await GetXtraReportAsync(report);

            switch (report.OutputFormat) {
                case ReportOutputFormat.Preview:
                    using (var tool = new ReportPrintTool(repx, false)) {
                        // The parameters panel is hidden because GetXtraReportAsync has already
                        // set the parameter values.
                        tool.AutoShowParametersPanel = false;
                        tool.ShowPreviewDialog();
                    }
                    break;
                case ReportOutputFormat.Stream:
                    using (var stream = new MemoryStream()) {
                        // The PDF is exported into memory and loaded into a new viewer, which is
                        // shown first.
                        await repx.ExportToPdfAsync(stream);
                        var pdfViewer = new PdfViewer(dlg => {
                            dlg.FileName = $"{report.Name}.pdf";
                        });
                        pdfViewer.Show();
                        pdfViewer.LoadFromStream(stream);
                    }
                    break;
                case ReportOutputFormat.Spreadsheet:
                    string fileName = $"{report.Name}.xlsx";
                    var ssv = new SpreadsheetViewer();
                    // The viewer is shown before the export is awaited, so it appears while the
                    // XLSX is still being built.
                    ssv.Show();
                    using (var stream = new MemoryStream()) {
                        await repx.ExportToXlsxAsync(stream, new XlsxExportOptions {
                            RawDataMode = true,
                            ShowGridLines = true
                        });
                        ssv.LoadFromStream(stream, fileName);
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the report definition from the report source, applies its parameters and turns off
        /// the parameter prompt. A SqlDataSource is filled before the report is returned.
        /// </summary>
        private static async Task<XtraReport> GetXtraReportAsync(ICustomReportSource report)
        {
            var repx = XtraReport.FromStream(await report.GetStreamAsync(), true);
            // Parameters are synced before FillAsync so the query runs with the new values.
            repx.SyncParameters(report.ReportParameters.GetXtraReportParameters());
            repx.RequestParameters = false;

            if (repx.DataSource is SqlDataSource sqlDataSource) {
                // Connection parameters come from the report source instead of from the settings
                // stored in the layout.
                sqlDataSource.ConfigureDataConnection += (_, args) => args.ConnectionParameters = report.GetDataConnection();
                // Clearing and invalidating first keeps rows loaded earlier from being reused.
                sqlDataSource.ClearRows();
                sqlDataSource.Invalidate();
                await sqlDataSource.FillAsync(repx.Parameters);
            }

            return repx;
        }

        /// <summary>
        /// Replaces report parameters that share a name with an incoming one and appends the rest;
        /// parameters with other names stay. A report with A and B, given B and C, ends with A, the
        /// new B and C. Incoming duplicates are all added.
        /// </summary>
        public static void SyncParameters(this XtraReport report, Parameter[] parameters)
        {
            // Takes a snapshot so parameters can be removed while looping, which a live
            // enumeration of the collection would not allow.
            var oldParameters = report.Parameters.Cast<Parameter>().ToArray();
            foreach (var parameter in oldParameters) {
                if (parameters.Any(w => w.Name == parameter.Name)) {
                    report.Parameters.Remove(parameter);
                }
            }

            report.Parameters.AddRange(parameters);
        }

        /// <summary>
        /// TryParseExact tries these in order: day-first with dots, month-first with slashes, and
        /// year-first with dashes, so slashed text is always read as month first.
        /// </summary>
        private static readonly string[] DateFormats = ["dd.MM.yyyy", "MM/dd/yyyy", "yyyy-MM-dd"];
    }
}
