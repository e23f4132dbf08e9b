using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Entities;
using ConnectedModels = Misazo.MeldeVan.Connected.Projects.Models;
using MeasurementStatus = Misazo.MeldeVan.Domain.Enums.MeasurementStatus;

namespace Misazo.MeldeVan.Infrastructure.Connected;

public partial class UserProjectsSynchronizer
{
    /// <summary>
    /// Downloads the measurements of the posts changed online since their last sync. Each connected
    /// measurement item becomes (or finds) a measurement object of the project, and each measurement not
    /// stored yet becomes a measurement item of the post's budget, with the project's measurement status.
    /// Returns true when at least one measurement was added.
    /// </summary>
    private async Task<bool> DownloadMeasurementsAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        var model = await GetDownloadProjectModelAsync(scope, ct).ConfigureAwait(false);
        var posts = model.ExternalModifiedPosts.Where(c => c.HasNewerData).ToList();
        if (posts.Count == 0) return false;

        var measurementObjects = await GetMeasurementObjectsAsync(scope.Project, ct).ConfigureAwait(false);
        var measurementIds = await GetMeasurementItemsAsync(scope.Project, ct).ConfigureAwait(false);
        var downloaded = false;
        foreach (var post in posts)
        {
            var items = await GetMeasurementItemsAsync(scope.OrganizationId, model.GeminiConnectedProjectId, post.ContractId, post.PostId, ct)
                .ConfigureAwait(false);
            // A read that failed leaves the anchor, so the post is read again on the next tick.
            if (items is null) continue;
            foreach (var item in items)
            {
                if (!Guid.TryParse(item.Id, out var itemId)) continue;
                if (!measurementObjects.TryGetValue(itemId, out var measurementObject))
                {
                    measurementObject = new MeasurementObject
                    {
                        Id = Guid.CreateVersion7(),
                        Name = item.Name,
                        ProjectId = scope.ProjectId,
                        GeminiConnectedMeasurementItemId = itemId
                    };
                    measurementObjects.Add(itemId, measurementObject);
                }

                var added = false;
                foreach (var measurement in item.Measurements)
                {
                    // Add gives false for a measurement stored before, so none is downloaded twice.
                    if (!Guid.TryParse(measurement.Id, out var measurementId) || !measurementIds.Add(measurementId)) continue;
                    measurementObject.MeasurementItem.Add(CreateMeasurementItem(measurement, measurementId, post.PostId, measurementObject.Id, model.MeasurementStatus));
                    added = true;
                }

                if (!added) continue;
                await SaveMeasurementObjectAsync(measurementObject, ct).ConfigureAwait(false);
                downloaded = true;
            }

            await UpdateDownloadModifiedAsync(post.PostId, post.Modified, ct).ConfigureAwait(false);
        }

        return downloaded;
    }

    private MeasurementItem CreateMeasurementItem(ConnectedModels.Measurement measurement, Guid measurementId, Guid budgetId, Guid measurementObjectId,
        MeasurementStatus measurementStatus)
    {
        var item = new MeasurementItem
        {
            Id = Guid.CreateVersion7(),
            BudgetId = budgetId,
            MeasurementObjectId = measurementObjectId,
            Quantity = measurement.Quantity,
            Date = measurement.DateCreated,
            SourceCreated = measurement.DateCreated,
            SourceModified = measurement.DateModified,
            MeasurementStatus = measurementStatus,
            GeoJsonLocation = measurement.GeoJsonLocation,
            GeminiConnectedMeasurementId = measurementId,
            GeminiConnectedRelatedMeasurementId = Guid.TryParse(measurement.RelatedMeasurementId, out var relatedId) ? relatedId : null
        };
        if (!string.IsNullOrEmpty(measurement.Description))
        {
            using var richText = _richTextFactory.Create();
            item.DescriptionText = new Domain.Entities.Text
            {
                Id = Guid.CreateVersion7(),
                Plain = measurement.Description,
                Rtf = richText.Plain(measurement.Description).Rtf()
            };
            item.DescriptionTextId = item.DescriptionText.Id;
        }

        return item;
    }
}
