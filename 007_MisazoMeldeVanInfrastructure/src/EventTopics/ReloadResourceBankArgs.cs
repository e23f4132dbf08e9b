/*
 * An init-only project id and bank flag, both fixed once object initialization finishes.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ReloadResourceBankArgs
    {
        public Guid? ProjectId { get; init; }

        public bool FromBank { get; init; }
    }
}
