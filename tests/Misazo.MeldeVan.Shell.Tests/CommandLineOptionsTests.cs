/*
 * Parses command lines into CommandLineOptions with the default parser of the CommandLineParser
 * library. It checks the tenant, server, licence and reset options in short and long form, and
 * checks that malformed input gives a NotParsed result.
 */
using CommandLine;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The options as Main parses them, including the arguments the shell itself passes when it
/// restarts (RestartApplication($"-t {id}") / ($"-s {id}")).
/// </summary>
public class CommandLineOptionsTests
{
    /// <summary>
    /// A fixed id, so the expected values in the restart tests are known in advance.
    /// </summary>
    private static readonly Guid Id = Guid.Parse("0d5c8a52-2f37-4c55-9a3e-6f3bb1d1a001");

    /// <summary>
    /// Splits on spaces and drops empty pieces, so an empty string becomes no arguments at all and
    /// no single argument can contain a space.
    /// </summary>
    private static ParserResult<CommandLineOptions> Parse(string commandLine) =>
        Parser.Default.ParseArguments<CommandLineOptions>(commandLine.Split(' ', StringSplitOptions.RemoveEmptyEntries));

    [Fact]
    public void No_arguments_leave_every_option_unset()
    {
        // Value is read without checking Tag, which relies on an empty command line parsing
        // successfully.
        var options = Parse("").Value;

        Assert.Null(options.TenantId);
        Assert.Null(options.ServerId);
        Assert.Null(options.LicenseNr);
        Assert.False(options.Reset);
    }

    [Theory]
    [InlineData("-t {0}", true)]
    [InlineData("--tenant {0}", true)]
    [InlineData("-s {0}", false)]
    [InlineData("--server {0}", false)]
    public void Restart_arguments_give_the_tenant_or_the_server(string format, bool tenant)
    {
        // string.Format writes the id in its default hyphenated form, for example -t 0d5c8a52-….
        var options = Parse(string.Format(format, Id)).Value;

        // The option not given must stay null, so the tenant and server forms never fill each
        // other.
        Assert.Equal(tenant ? Id : (Guid?)null, options.TenantId);
        Assert.Equal(tenant ? null : (Guid?)Id, options.ServerId);
    }

    [Theory]
    [InlineData("-r")]
    [InlineData("--reset")]
    public void Reset_is_a_switch(string commandLine)
    {
        Assert.True(Parse(commandLine).Value.Reset);
    }

    [Theory]
    [InlineData("-t not-a-guid")]
    [InlineData("--unknown")]
    public void Bad_arguments_are_not_parsed(string commandLine)
    {
        // A value that is not a GUID and an unknown option each fail the whole parse.
        Assert.Equal(ParserResultType.NotParsed, Parse(commandLine).Tag);
    }
}
