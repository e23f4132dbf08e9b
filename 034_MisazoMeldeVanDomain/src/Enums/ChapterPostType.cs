/*
 * Marks a chapter post as Normal or Header. Every other name is an alias of Normal (0).
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Normal)]
public enum ChapterPostType : byte
{
    Normal = 0,
        Header = 1,
    NormalPost = Normal,
    Payment = Normal,
    Post = Normal,
    WithOffer = Normal,
    XmlProject = Normal
}
