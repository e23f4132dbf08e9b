/*
 * Checks the default options from JsonSerializerDefaultsFactory through SystemTextJsonSerializer:
 * enums, nulls, ShouldSerialize methods and booleans written as numbers.
 */
using System.Text.Json;
using Misazo.MeldeVan.Json;
using Xunit;

namespace Misazo.MeldeVan.Tests;

public class JsonTests
{
    public enum Kind { Hour, Day }

    public class Row
    {
        public Kind Kind { get; set; }
        public bool Done { get; set; }
        public string? Note { get; set; }
        public string Secret { get; set; } = "x";
        /// <summary>
        /// Returning false keeps Secret out of the output, as the expected JSON shows.
        /// </summary>
        public bool ShouldSerializeSecret() => false;
    }

    private readonly IJsonSerializer _serializer = new SystemTextJsonSerializer(JsonSerializerDefaultsFactory.CreateDefaultOptions());

    [Fact]
    public void Defaults_write_enum_names_skip_nulls_and_ShouldSerialize_and_round_trip()
    {
        var json = _serializer.Serialize(new Row { Kind = Kind.Day, Done = true });

        // Kind is written as its name, the null Note is left out and Secret is skipped.
        Assert.Equal("{\"Kind\":\"Day\",\"Done\":true}", json);
        var back = _serializer.Deserialize<Row>(json)!;
        Assert.Equal(Kind.Day, back.Kind);
        Assert.True(back.Done);
    }

    [Theory]
    [InlineData("{\"Done\":1}", true, true)]
    [InlineData("{\"Done\":0}", true, false)]
    [InlineData("{\"Done\":2}", true, false)]
    [InlineData("{\"Done\":\"yes\"}", false, false)]
    public void Booleans_read_from_numbers_only_one_is_true_and_bad_tokens_fail(string json, bool success, bool done)
    {
        var result = _serializer.TryDeserialize<Row>(json);

        Assert.Equal(success, result.Success);
        if (success) Assert.Equal(done, result.Value!.Done);
    }
}
