using FastEndpoints;
using System;

namespace Misazo.MeldeVan.Endpoints.Project.GetProjectList;

public class GetProjectListRequest
{
    [FromQuery]
    public DateTime? ModifiedSince { get; set; }
}
