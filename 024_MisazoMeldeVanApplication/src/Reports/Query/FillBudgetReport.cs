/*
 * Carries the inputs for filling a budget report as a MediatR request, and its constructor
 * rewrites the model's sort keys so they name the report's columns: "PostNr" becomes "Nr", and
 * "Description" becomes the plain or RTF description column.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query;

public class FillBudgetReport : IRequest<BudgetReport>
{
    public Guid ProjectId { get; }
    public IReadonlyRevision Revision { get; }
    public Guid[] SelectedIds { get; }
    public Guid[] Ids { get; }
    public Guid[] PostnrChapterIds { get; }
    public BudgetReport Model { get; }

    public FillBudgetReport(BudgetReport model, Guid projectId, IReadonlyRevision revision, Guid[] ids, Guid[] selectedIds, Guid[] postnrChapterIds)
    {
        ProjectId = projectId;
        Revision = revision;
        SelectedIds = selectedIds;
        Ids = ids;
        PostnrChapterIds = postnrChapterIds;
        Model = model;
        // A null SortInfo is left as it is. Otherwise the array is replaced in order, and each
        // sort direction is kept.
        if (model.SortInfo != null)
        {
            model.SortInfo = model.SortInfo.Select(p =>
            {
                var key = p.Key;
                // For example, [("PostNr", true), ("Description", false)] with Description 1 gives
                // [("Nr", true), ("DescriptionPlain", false)]; any other Description value gives
                // "DescriptionRtf". All other keys pass through unchanged.
                var key2 = key switch
                {
                    "PostNr" => "Nr",
                    "Description" => model.Description switch { 1 => "DescriptionPlain", _ => "DescriptionRtf" },
                    _ => key,
                };

                return new KeyValuePair<string, bool>(key2, p.Value);
            }).ToArray();
        }
    }
}
