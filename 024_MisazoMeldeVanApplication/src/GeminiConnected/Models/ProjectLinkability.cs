/*
 * Pairs one Gemini Connected project with a possible MeldeVan counterpart, showing both names and
 * numbers, whether they are connected, and whether it is the user's project.
 */
using System;

namespace Misazo.MeldeVan.Application.GeminiConnected.Models
{
    public class ProjectLinkability
    {
        public Guid GeminiConnectedProjectId { get; init; }
        /// <summary>
        /// Settable and nullable, unlike the Gemini fields, so the MeldeVan side can be filled in
        /// after creation or left empty.
        /// </summary>
        public Guid? MeldeVanProjectId { get; set; }
        public string GeminiConnectedProjectName { get; init; }
        public string MeldeVanProjectName { get; set; }
        public string GeminiConnectedProjectNumber { get; init; }
        public string MeldeVanProjectNumber { get; set; }
        public bool Connected { get; set; }
        public bool IsUserProject { get; init; }
    }
}
