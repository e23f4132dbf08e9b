/*
 * Checks that GetEnumNameFunction maps the integer 2 and the type name "AdditionType" to the same
 * text as AdditionType.Message.GetName().
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Xunit;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class GetEnumNameFunctionTests
{
    [Fact]
    public void AnIntColumn_GivesTheEnumsName()
    {
        Assert.Equal(AdditionType.Message.GetName(), new GetEnumNameFunction().Evaluate(2, "AdditionType"));
    }
}
