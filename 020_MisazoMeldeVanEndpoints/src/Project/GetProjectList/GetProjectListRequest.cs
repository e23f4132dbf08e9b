/*
 * Query filter for the project list; ModifiedSince is optional.
 */
using FastEndpoints;
using System;

namespace Misazo.MeldeVan.Endpoints.Project.GetProjectList;

public class GetProjectListRequest
{
    public DateTime? ModifiedSince { get; set; }
}
