/*
 * Checks that a connection string whose encrypt key is lower case and spaced around the equals
 * sign still gives mandatory encryption.
 */
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Database;
using Xunit;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class SqlServerInfoTests
{
    [Fact]
    public void EncryptSetInLowerCase_StaysOn()
    {
        Assert.Equal(SqlConnectionEncryptOption.Mandatory, new SqlServerInfo("Data Source=srv;encrypt = true").GetConnectionStringBuilder().Encrypt);
    }
}
