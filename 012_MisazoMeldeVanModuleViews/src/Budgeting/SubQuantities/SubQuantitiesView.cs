/*
 * Shows a budget's sub-quantities, rows of text and quantity, in a grid bound to a list
 * deserialized from the budget's PriceInfoQuantities string. A checkable header button switches
 * the grid between read-only and edit mode. In edit mode, validating or deleting a row renumbers
 * the rows, sums their quantities into the budget, re-serializes them through the command,
 * recalculates through Calculator and saves. RaiseBudgetListChangedEvents fires with false before
 * that update and with true after the save. Call SetBudget before SetViewState, because a null
 * budget forces the view to stay read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities
{
    [Misazo.MeldeVan.Localization.Localization("e58a8a4e-fe20-4938-812c-56ec889528ad")]
    public partial class SubQuantitiesView : Misazo.MeldeVan.Controls.UserControlWithProgressBar, ISubQuantitiesView
    {
        private ISubQuantitiesViewCommand _command;
        private Budget _budget;

        /// <summary>
        /// Replaces the command given to the constructor; all later serialize, deserialize and save
        /// calls go through the new one.
        /// </summary>
        public void WithCommand(ISubQuantitiesViewCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Must be set before any row is saved or deleted, because SaveQuantitiesAsync calls
        /// QuantityModified on it.
        /// </summary>
        public MeldeVan.Domain.Services.BudgetCalculator Calculator { get; set; }

        public SubQuantitiesView(ISubQuantitiesViewCommand command)
        {
            _command = command;
            InitializeComponent();
            groupControl1.CustomHeaderButtons[0].Properties.Caption = Properties.Resources.Edit;
            // The delete menu item applies only while the grid is editable.
            gridView1.AddAsyncDeleteMenuItem(() => gridView1.OptionsBehavior.Editable, DeleteFocusedAsync);
            gridView1.OnAsyncValidateRow(GridView1_ValidateRowAsync);
            gridView1.OnAsyncKeyDown(GridView1_KeyDownAsync);
            groupControl1.CustomButtonChecked += GroupControl1_CustomButtonChecked;
            groupControl1.CustomButtonUnchecked += GroupControl1_CustomButtonUnchecked;

            // Starts with an empty list and a disabled edit button until a budget is supplied.
            SetBudget(null);
            SetViewState(false);
        }

        private void GroupControl1_CustomButtonUnchecked(object sender, BaseButtonEventArgs e)
        {
            // Pushes the pending editor value into the row and commits it before leaving edit
            // mode, which can run row validation and a save.
            gridView1.PostEditor();
            gridView1.UpdateCurrentRow();
            SetMode(false);
        }

        private void GroupControl1_CustomButtonChecked(object sender, BaseButtonEventArgs e)
        {
            SetMode(true);
        }

        private Task GridView1_ValidateRowAsync(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Rows of any other type pass validation without a save.
            if (e.Row is not PriceInfoQuantity priceInfoQuantity)
            {
                return Task.CompletedTask;
            }

            // A row is saved only when its quantity is non-zero and its text is non-empty. For
            // example, quantity 0 with text "Wall" is marked invalid.
            if (priceInfoQuantity.Quantity != decimal.Zero && !string.IsNullOrEmpty(priceInfoQuantity.Text))
            {
                return SaveQuantitiesAsync();
            }
            e.Valid = false;
            return Task.CompletedTask;
        }
        private Task GridView1_KeyDownAsync(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return Task.CompletedTask;
            }

            return DeleteFocusedAsync();
        }

        /// <summary>
        /// Shared by the menu item and the Delete key; in read-only mode nothing is removed.
        /// </summary>
        private Task DeleteFocusedAsync()
        {
            if (gridView1.OptionsBehavior.Editable)
            {
                bindSrcPriceInfoQuantity.RemoveCurrent();
                return SaveQuantitiesAsync();
            }

            return Task.CompletedTask;
        }


        private async Task SaveQuantitiesAsync()
        {
            var quantities = bindSrcPriceInfoQuantity.DataSource as List<PriceInfoQuantity>;
            // If SaveBudgetAsync throws, the following notification with true is not raised.
            RaiseBudgetListChangedEvents(false);
            if (quantities != null && quantities.Count > 0)
            {
                // Renumbers rows from 1 in list order, so the stored Nr follows the current order.
                // After the second of three rows is deleted, the remaining two become 1 and 2.
                for (var i = 0; i < quantities.Count; ++i)
                {
                    quantities[i].Nr = i + 1;
                }

                // The budget total is the sum of the rows; rows of 2.5 and 4 give 6.5.
                _budget.Quantity = quantities.Sum(p => p.Quantity);
                _budget.PriceInfoQuantities = _command.SerializePriceInfoQuantity(quantities);
            }
            else
            {
                // An empty list clears the stored string, so SetBudget later rebuilds an empty
                // list.
                _budget.Quantity = decimal.Zero;
                _budget.PriceInfoQuantities = null;
            }

            Calculator.QuantityModified(_budget);
            await _command.SaveBudgetAsync(_budget);
            RaiseBudgetListChangedEvents(true);
        }

        private void SetMode(bool edit)
        {
            gridView1.OptionsView.ShowColumnHeaders = edit;
            gridView1.OptionsView.ShowIndicator = edit;
            gridView1.OptionsView.ShowVerticalLines = edit ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsView.ShowHorizontalLines = edit ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = edit;
            gridView1.OptionsView.NewItemRowPosition = edit ? DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom : DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = edit;
            // Column widths are refitted after headers and lines are shown or hidden.
            gridView1.BestFitColumns();
        }

        public void SetBudget(Budget b)
        {
            _budget = b;
            // A null budget or a null stored string gives a new empty list that new rows are added
            // to.
            if (_budget?.PriceInfoQuantities == null)
            {
                bindSrcPriceInfoQuantity.DataSource = new List<PriceInfoQuantity>();
            }
            else
            {
                var quantities = _command.DeserializePriceInfoQuantity(_budget?.PriceInfoQuantities);
                // Sorts by Nr, then by SubsetId. It must be a List, because SaveQuantitiesAsync
                // reads the data source with an as-cast to List and treats any other type as
                // empty.
                bindSrcPriceInfoQuantity.DataSource = quantities.OrderBy(p => p.Nr).ThenBy(p => p.SubsetId).ToList()  ;
            }
        }

        public void SetViewState(bool editable)
        {
            // Without a budget, editing stays disabled.
            if (_budget == null)
            {
                editable = false;
            }
            var b = groupControl1.CustomHeaderButtons[0];
            b.Properties.Enabled = editable;
            // The button always starts unchecked in read-only mode; editable only enables the
            // button.
            b.Properties.Checked = false;
            SetMode(false);
        }

        public void HideHeader()
        {
            groupControl1.ShowCaption = false;
        }

        /// <summary>
        /// A no-op default handler, so raising the event never meets a null delegate.
        /// </summary>
        public event Action<bool> RaiseBudgetListChangedEvents = _ => { return; };
    }
}
