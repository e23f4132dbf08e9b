using OneOf;
using OneOf.Types;

namespace Misazo.MeldeVan.Database.Interfaces;

[GenerateOneOf]
public partial class DbAccessResult : OneOfBase<DbAccessStatus, Error<string>>
{
}
