/*
 * Int-based node relation numbered from 1. No member is 0, so default(NodeType) has no name.
 */
namespace Misazo.MeldeVan.Domain.Enums;


public enum NodeType
{
    Child = 1,
        Sibling = 2,
        Parent = 3,
    Master = Parent,
    Post = Sibling,
    PredefinedPost = Child
}
