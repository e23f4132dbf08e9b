/*
 * A marker context whose presence mutes change events; the Id is a time-ordered Guid.
 */
using System;

namespace Misazo.MeldeVan.Common;

public class SuppressOnPropertyChanged
{
    public Guid Id { get; } = Guid.CreateVersion7();
}
