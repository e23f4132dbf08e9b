/*
 * Data holder for a tenant's id, name, domain and logo URL.
 */
using System;

namespace Misazo.MeldeVan.Application.Common.Models
{
    public class ActiveDirectoryTenantInfo
    {
        public Guid TenantId { get; set; }
        public string Name { get; set; }
        public string Domain { get; set; }
        public string LogoUrl { get; set; }
    }
}
