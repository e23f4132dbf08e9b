/*
 * Holds a post number plan as two collections, parts and part codes, each starting as an empty
 * list. Each collection has a ShouldSerialize method that returns false when the collection is
 * null or empty, so an empty plan can leave both out.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models
{
    public class PostNumberPlan
    {
        [JsonPropertyName("parts")]
        public ICollection<PostNumberPart> Parts { get; set; } = new List <PostNumberPart>();

        public bool ShouldSerializeParts()
        {
            return Parts != null && Parts.Count > 0;
        }

        [JsonPropertyName("partCodes")]
        public ICollection<PostNumberPartCode> PartCodes { get; set; } = new List<PostNumberPartCode>();

        public bool ShouldSerializePartCodes()
        {
            return PartCodes != null && PartCodes.Count > 0;
        }
    }
}
