/*
 * Defines the signature for building a logbook presenter from a project identifier and a user
 * permission.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Production.Views.Logbook;

public delegate IPresenter<ILogbookView> LogbookFactory(Guid projectId, UserPermission userPermission);
