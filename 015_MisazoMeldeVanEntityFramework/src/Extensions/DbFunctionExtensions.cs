/*
 * Maps three SQL Server functions into EF Core LINQ queries. The static methods are only markers:
 * EF translates calls to them into SQL, and invoking them directly throws. ConfigureDbFunctions
 * registers each one with a custom translation and marks it built-in, so the name is emitted
 * without a schema. Each translation is nullable, and it returns null when its second argument is
 * null.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;

namespace Misazo.MeldeVan.EntityFramework.Extensions;

public static class DbFunctionExtensions
{
    public static int DatePart(string type, DateTime? date)
        => throw new NotImplementedException();

    public static byte[] HashBytes(string algorithm, byte[] content)
        => throw new NotImplementedException();

    public static Guid? ToGuid(string value)
        => throw new NotImplementedException();

    public static void ConfigureDbFunctions(this ModelBuilder modelBuilder)
    {
        // DatePart's first argument must be a query constant, because it is cast to
        // SqlConstantExpression and emitted as a raw fragment; for example, DatePart("year", d)
        // becomes DATEPART(year, d) rather than using a quoted string.
        var extensionType = typeof(DbFunctionExtensions);

        // Register DATEPART
        modelBuilder.HasDbFunction(extensionType.GetMethod(nameof(DatePart)))
            .HasTranslation(e => new SqlFunctionExpression(
                "DATEPART",
                [new SqlFragmentExpression(((SqlConstantExpression)e[0]).Value!.ToString()), e[1]],
                nullable: true,
                argumentsPropagateNullability: [false, true],
                typeof(int),
                null))
            .IsBuiltIn();

        // The arguments pass through unchanged, so HashBytes(alg, c) becomes HASHBYTES(alg, c).
        modelBuilder.HasDbFunction(extensionType.GetMethod(nameof(HashBytes)))
            .HasTranslation(e => new SqlFunctionExpression(
                "HASHBYTES",
                e,
                nullable: true,
                argumentsPropagateNullability: [false, true],
                typeof(byte[]),
                null))
            .IsBuiltIn();

        // ToGuid(s) becomes CONVERT(UNIQUEIDENTIFIER, s), with the type name inserted as a raw
        // fragment.
        modelBuilder.HasDbFunction(extensionType.GetMethod(nameof(ToGuid)))
            .HasTranslation(t => new SqlFunctionExpression(
                "CONVERT",
                [new SqlFragmentExpression("UNIQUEIDENTIFIER"), t[0]],
                nullable: true,
                argumentsPropagateNullability: [false, true],
                typeof(Guid),
                null))
            .IsBuiltIn();
    }
}
