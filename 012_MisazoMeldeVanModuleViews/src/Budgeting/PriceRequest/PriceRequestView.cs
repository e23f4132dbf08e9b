/*
 * User control that lists contract posts in a grid and raises ContractChanged when the focused row
 * moves. Its data arrives through the command: startup, the header refresh button and
 * ReloadViewAsync all call ViewReadyAsync, and the presenter answers by setting Contracts. The
 * row-change handler is attached only after the first load, so filling the grid at startup raises
 * no ContractChanged.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    [Localization("10f11226-7b1f-4df7-95f4-b07410ea7853")]
    public partial class PriceRequestView : UserControlEx, IPriceRequestView
    {
        private IPriceRequestViewCommand _command;

        public void WithCommand(IPriceRequestViewCommand command)
        {
            _command = command;
        }

        public PriceRequestView(IPriceRequestViewCommand command)
        {
            _command = command;
            InitializeComponent();
            groupControl1.CustomHeaderButtons[0].Properties.ToolTip = Properties.Resources.Update;
            groupControl1.OnAsyncCustomButtonClick(GroupControl1_CustomButtonClickAsync);
        }

        public System.Collections.Generic.List<ContractPost> Contracts
        {
            get => bindSrcContract.DataSource as System.Collections.Generic.List<ContractPost>;
            set => bindSrcContract.DataSource = value;
        }

        /// <summary>
        /// Starts with an empty handler, so Invoke never meets a null delegate.
        /// </summary>
        public event EventHandler<ContractChangedArgs> ContractChanged = (a, b) => { };

        protected override async Task ViewReadyAsync()
        {
            await _command.ViewReadyAsync();
            grdvContract.FocusedRowChanged += grdvContract_FocusedRowChanged;
        }

        private void grdvContract_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var contractPost = bindSrcContract.Current as ContractPost;
            // Both a missing current row and the AllPosts row are sent as a null contract; the
            // unflagged second row is sent as itself.
            var arg = new ContractChangedArgs(contractPost is null or {AllPosts: true} ? null : contractPost);
            ContractChanged.Invoke(this, arg);
        }

        /// <summary>
        /// Only a header button whose Tag is "R" reloads the list; any other button does nothing.
        /// </summary>
        private Task GroupControl1_CustomButtonClickAsync(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e) =>
            (string)e.Button.Properties.Tag == "R" ? _command.ViewReadyAsync() : Task.CompletedTask;

        public Task ReloadViewAsync()
        {
            return _command.ViewReadyAsync();
        }

        /// <summary>
        /// Moves focus back to the first row with the handler detached, so a reset raises no
        /// ContractChanged.
        /// </summary>
        public void Reset()
        {
            grdvContract.FocusedRowChanged -= grdvContract_FocusedRowChanged;
            grdvContract.FocusedRowHandle = 0;
            grdvContract.FocusedRowChanged += grdvContract_FocusedRowChanged;
        }
    }
}
