/*
 * Handles a MediatR request that creates a new addition for a project and saves it together with
 * the detail record matching its spec. The handler fills the base fields from the request and the
 * current user and numbers the addition after the highest sequence number already in the project.
 * It then creates empty text records and one spec-specific child, registering each with db.Track.
 * Next it applies the user-defined JSON schema for additions and may set the project's contract
 * type from an Ns spec. One SaveChangesAsync call commits everything, and the result reports
 * whether the project was modified.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.Addition.Command;

using Misazo.MeldeVan.Domain.Entities;

public record CreateAdditionResult(Domain.Entities.Addition Addition, bool ProjectChanged);

public record CreateAddition(
  Project  Project,
  AdditionSpec   Spec,
  string          Name,
  string          Number,
  AdditionType Type) : IRequest<CreateAdditionResult>;

public class CreateAdditionHandler(IApplicationDbContext db, IUser user) : IRequestHandler<CreateAddition, CreateAdditionResult>
{
  public async Task<CreateAdditionResult> Handle(CreateAddition request, CancellationToken cancel)
  {
    // WarningDate keeps only today's date with no time part, while the Ns branch below sets a
    // deadline that keeps the current time.
    var addition = new Domain.Entities.Addition {
      Name               = request.Name,
      Number             = request.Number,
      AdditionType       = request.Type,
      ProjectId          = request.Project.Id,
      CreatedByUserId    = user.Id,
      CreatedBy          = user.FullName,
      Id                 = Guid.CreateVersion7(),
      AdditionStatus     = AdditionStatus.Created,
      WarningDate        = DateTime.Now.Date,
      AdditionSpec       = request.Spec
    };

    // The cast to int? makes MaxAsync return null for a project with no additions, so the first
    // addition gets 1; if the highest is 4, the new one gets 5.
    addition.SequenceNr = (await db.Addition
      .Where(p => p.ProjectId == addition.ProjectId)
      .MaxAsync(c => (int?)c.SequenceNr, cancel)
      .ConfigureAwait(false) ?? 0) + 1;

    addition.DescriptionText = new Text
    {
      Id = Guid.CreateVersion7()
    };
    // The foreign key is set from the generated Guid in addition to the navigation property, so
    // both point to the same Text row.
    addition.DescriptionTextId = addition.DescriptionText.Id;
    db.Track(addition.DescriptionText);

    // Specs other than Regular, Simple and the six listed Ns values get no child record.
    if (request.Spec == AdditionSpec.Regular)
    {
      addition.AdditionRegular = new()
      {
        Id               = Guid.CreateVersion7(),
        ConsequenceText  = new Text { Id = Guid.CreateVersion7() },
        ReasonText       = new Text { Id = Guid.CreateVersion7() }
      };
      addition.AdditionRegularId = addition.AdditionRegular.Id;
      addition.AdditionRegular.ConsequenceTextId  = addition.AdditionRegular.ConsequenceText.Id;
      addition.AdditionRegular.ReasonTextId       = addition.AdditionRegular.ReasonText.Id;
      db.Track(addition.AdditionRegular.ConsequenceText);
      db.Track(addition.AdditionRegular.ReasonText);
      db.Track(addition.AdditionRegular);
    }
    else if (request.Spec == AdditionSpec.Simple)
    {
      // Preload default project settings for letters etc.
      var defSettings = await db.DefaultProjectSettings
        .FirstOrDefaultAsync(cancel)
        .ConfigureAwait(false);
      // When no default settings row exists, defSettings is null and both letters stay null.
      addition.AdditionSimple = new()
      {
        Id      = Guid.CreateVersion7(),
        Letter1 = defSettings?.AdditionLetter1,
        Letter2 = defSettings?.AdditionLetter2
      };
      addition.AdditionSimpleId = addition.AdditionSimple.Id;
      db.Track(addition.AdditionSimple);
    }
    else if (request.Spec is AdditionSpec.Ns69
                          or AdditionSpec.Ns70
                          or AdditionSpec.Ns71
                          or AdditionSpec.Ns72
                          or AdditionSpec.Ns73
                          or AdditionSpec.Ns75)
    {
      var ns = new AdditionNs()
      {
        Id                        = Guid.CreateVersion7(),
        CompensationConsequenceText    = new Text { Id = Guid.CreateVersion7() },
        ProgressConsequenceText   = new Text { Id = Guid.CreateVersion7() },
        ReasonText                = new Text { Id = Guid.CreateVersion7() },
        AnswerDeadlineDate        = DateTime.Now.AddDays(5)
      };
      ns.CompensationConsequenceTextId = ns.CompensationConsequenceText.Id;
      ns.ProgressConsequenceTextId = ns.ProgressConsequenceText.Id;
      ns.ReasonTextId = ns.ReasonText.Id;
      addition.AdditionNs = ns;
      addition.AdditionNsId = ns.Id;
      db.Track(ns.CompensationConsequenceText);
      db.Track(ns.ProgressConsequenceText);
      db.Track(ns.ReasonText);
      db.Track(ns);
    }

    // Process user-defined fields

    var jsonSchemaString = await db.UserDefinedField
      .Where(c => c.Type == UserDefinedFieldType.Addition)
      .Select(c => c.JsonSchema)
      .FirstOrDefaultAsync(cancel)
      .ConfigureAwait(false);

    // Only the first schema stored for the Addition field type is read.
    var schema = new JsonSchemaString(jsonSchemaString!).ToOpenApiSchema();

    addition.AddJsonProperties(schema);

    var projectChanged = false;

    // Adopt contract type to follow the assigned spec.
    if (request.Project.ContractType == ContractType.None && request.Spec.IsNs()) {
      request.Project.ContractType = request.Spec.ToContractType();
      db.Track(request.Project);
      projectChanged = true;
    }

    db.Track(addition);

    // This single save writes the addition, its texts, its child record and any project change
    // together.
    await db.SaveChangesAsync(cancel).ConfigureAwait(false);

    return new CreateAdditionResult(addition, projectChanged);
  }
}
