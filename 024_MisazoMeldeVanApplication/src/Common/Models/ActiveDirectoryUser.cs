/*
 * Data holder for a user's id, username and full name.
 */
using System;

namespace Misazo.MeldeVan.Application.Common.Models
{
    public class ActiveDirectoryUser
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string FullName { get; set; }
    }
}
