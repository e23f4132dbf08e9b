/*
 * Event arguments carrying the contract post picked in the price request grid, or null for none.
 */
using System;
using Misazo.MeldeVan.Application.Tender.Query;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    public class ContractChangedArgs : EventArgs
    {
        public ContractChangedArgs(ContractPost contract)
        {
            Contract = contract;
        }

        public ContractPost Contract { get; }
    }
}
