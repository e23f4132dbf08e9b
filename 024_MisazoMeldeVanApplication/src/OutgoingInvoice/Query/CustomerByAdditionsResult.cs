/*
 * Carries a customer's optional identifier and name as a query result.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public class CustomerByAdditionsResult
{
    public Guid? CustomerId { get; set; }

    public string CustomerName { get; set; }
}
