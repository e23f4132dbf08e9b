/*
 * Declares a request for a project's partners, answered with a list of ProjectPartner.
 */
using System;
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetProjectPartners(Guid ProjectId) : IRequest<IList<ProjectPartner>>;
