/*
 * Creates a project for an existing, active user and stores it. Handle checks the user first, then
 * builds the project with fixed defaults and a number from the injected offer-number handler. It
 * copies values from a DefaultProjectSettings row when one exists, links the requesting user, and
 * lets the request's Map action apply its own values. The whole graph is then saved in one call.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.WebApplication.Data;
using Misazo.MeldeVan.WebApplication.Project.Query;

namespace Misazo.MeldeVan.WebApplication.Project.Command
{
    public class CreateProjectHandler : IRequestHandler<CreateProject, CreateProjectResult>
    {
        private IApiDbContext db;
        private IRequestHandler<GetNextOfferNr, string> nextOfferNrHandler;

        public CreateProjectHandler(IApiDbContext db, IRequestHandler<GetNextOfferNr, string> nextOfferNrHandler)
        {
            this.db = db;
            this.nextOfferNrHandler = nextOfferNrHandler;
        }

        public async Task<CreateProjectResult> Handle(CreateProject request, CancellationToken cancel)
        {
            var user = await db.User
                .Where(c => c.Id == request.UserId)
                .Select(c => new { c.Id, c.IsActive })
                .FirstOrDefaultAsync(cancel);
            // The offer-number handler is called only after both checks pass, so a missing or
            // disabled user never reaches it.
            if (user == null)
                return new UserNotFound(request.UserId);
            if (!user.IsActive)
                return new UserDisabled(user.Id);

            var result = new Domain.Entities.Project
            {
                Id = Guid.CreateVersion7(),
                ProjectStatus = ProjectStatus.Calculation,
                InvoiceCheckCustomerId = null,
                InvoiceCheckCustomerContactPersonId = null,
                IsTextRedigationAllowed = true,
                CurrencyCode = "NOK",
                ProjectPriority = true, // All projects are by default set to have priority
                OfferNumber = await nextOfferNrHandler.Handle(new GetNextOfferNr(), cancel),
            };

            // Inherit defaults from DefaultProjectSettings
            var defaultSettings = await db.DefaultProjectSettings.FirstOrDefaultAsync(cancel);

            // Take default values from settings when they exist
            if (defaultSettings != null)
            {
                // These five fields are copied only when a settings row exists; otherwise they
                // keep whatever the entity itself initialises them to.
                result.DepositPercent = defaultSettings.DepositPercent;
                result.MaxDepositPercent = defaultSettings.MaxDepositPercent;
                result.UseAdditionGroups = defaultSettings.UseAdditionGroups;
                result.MeasurementStatus = defaultSettings.MeasurementStatus;
                result.DefaultVatRate = defaultSettings.VatRate;
            }

            // The creating user is linked to the new project with the project role, using the
            // project's Id generated above.
            result.UserProject.Add(new UserProject
            {
                Id = Guid.CreateVersion7(),
                UserId = request.UserId,
                ProjectId = result.Id,
                RoleId = Role.ProjectRoleId
            });

            // Map runs after the defaults and settings are applied, so any value it sets overrides
            // them.
            request.Map(result);

			// TrackGraph registers the project together with its new UserProject child, so the
			// single SaveChangesAsync stores both.
			db.TrackGraph(result);
			await db.SaveChangesAsync(cancel);
            return result;
        }
    }
}
