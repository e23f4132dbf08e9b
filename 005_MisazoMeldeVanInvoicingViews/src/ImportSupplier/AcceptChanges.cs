/*
 * Shows a read-only, three-column grid that puts a customer's Code and Name from a spreadsheet
 * beside the same fields of a stored customer, one row per field. Sorting, grouping, filtering,
 * column moving, resizing and editing are switched off, and focus highlighting is hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Models;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.ImportSupplier
{
    [LocalizationAttribute("98559a07-c366-479e-bd45-b854dd9db70a")]
    public class AcceptChanges : UserControlEx
    {
        private IContainer components;
        private GridControl grdcComparision;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvComparision;
        private BindingSource bindSrcComparison;
        private GridColumn colPropertyName;
        private GridColumn colSpreadsheetValue;
        private GridColumn colMeldeVanValue;

        public AcceptChanges(Customer spreadsheetCustomer, Customer meldeVanCustomer)
        {
            // Must run first, because it creates bindSrcComparison, which is null until then.
            InitializeComponent();
            // Rows reach the columns through the FieldName strings set in InitializeComponent, so
            // renaming a DataComparison property empties that column without a compile error.
            bindSrcComparison.DataSource = new List<DataComparison>
            {
                new DataComparison
                {
                    PropertyName = Resources.Code,
                    SpreadsheetValue = spreadsheetCustomer.Code,
                    MeldeVanValue = meldeVanCustomer.Code
                },
                new DataComparison
                {
                    PropertyName = Resources.Name,
                    SpreadsheetValue = spreadsheetCustomer.Name,
                    MeldeVanValue = meldeVanCustomer.Name
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(AcceptChanges));
            grdcComparision = new GridControl();
            bindSrcComparison = new BindingSource();
            grdvComparision = new Misazo.MeldeVan.Controls.GridView();
            colPropertyName = new GridColumn();
            colSpreadsheetValue = new GridColumn();
            colMeldeVanValue = new GridColumn();
            ((ISupportInitialize)grdcComparision).BeginInit();
            ((ISupportInitialize)bindSrcComparison).BeginInit();
            ((ISupportInitialize)grdvComparision).BeginInit();
            SuspendLayout();
            // 
            // grdcComparision
            // 
            grdcComparision.DataSource = bindSrcComparison;
            resources.ApplyResources(grdcComparision, "grdcComparision");
            grdcComparision.MainView = grdvComparision;
            grdcComparision.Name = "grdcComparision";
            grdcComparision.ViewCollection.AddRange(new BaseView[] { grdvComparision });
            // 
            // grdvComparision
            // 
            grdvComparision.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("grdvComparision.Appearance.SelectedRow.BackColor");
            grdvComparision.Appearance.SelectedRow.Options.UseBackColor = true;
            grdvComparision.Columns.AddRange(new GridColumn[] { colPropertyName, colSpreadsheetValue, colMeldeVanValue });
            grdvComparision.FocusRectStyle = DrawFocusRectStyle.None;
            grdvComparision.GridControl = grdcComparision;
            grdvComparision.Name = "grdvComparision";
            grdvComparision.OptionsBehavior.Editable = false;
            grdvComparision.OptionsBehavior.ReadOnly = true;
            grdvComparision.OptionsCustomization.AllowColumnMoving = false;
            grdvComparision.OptionsCustomization.AllowColumnResizing = false;
            grdvComparision.OptionsCustomization.AllowFilter = false;
            grdvComparision.OptionsCustomization.AllowGroup = false;
            grdvComparision.OptionsCustomization.AllowSort = false;
            grdvComparision.OptionsSelection.EnableAppearanceFocusedCell = false;
            grdvComparision.OptionsSelection.EnableAppearanceFocusedRow = false;
            grdvComparision.OptionsSelection.EnableAppearanceHideSelection = false;
            grdvComparision.OptionsSelection.UseIndicatorForSelection = false;
            grdvComparision.OptionsView.ShowGroupPanel = false;
            grdvComparision.OptionsView.ShowIndicator = false;
            // 
            // colPropertyName
            // 
            colPropertyName.AppearanceCell.BackColor = (Color)resources.GetObject("colPropertyName.AppearanceCell.BackColor");
            colPropertyName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colPropertyName, "colPropertyName");
            colPropertyName.FieldName = "PropertyName";
            colPropertyName.Name = "colPropertyName";
            colPropertyName.OptionsColumn.ReadOnly = true;
            // 
            // colSpreadsheetValue
            // 
            resources.ApplyResources(colSpreadsheetValue, "colSpreadsheetValue");
            colSpreadsheetValue.FieldName = "SpreadsheetValue";
            colSpreadsheetValue.Name = "colSpreadsheetValue";
            // 
            // colMeldeVanValue
            // 
            resources.ApplyResources(colMeldeVanValue, "colMeldeVanValue");
            colMeldeVanValue.FieldName = "MeldeVanValue";
            colMeldeVanValue.Name = "colMeldeVanValue";
            // 
            // AcceptChanges
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grdcComparision);
            Name = "AcceptChanges";
            ((ISupportInitialize)grdcComparision).EndInit();
            ((ISupportInitialize)bindSrcComparison).EndInit();
            ((ISupportInitialize)grdvComparision).EndInit();
            ResumeLayout(false);
        }
    }
}
