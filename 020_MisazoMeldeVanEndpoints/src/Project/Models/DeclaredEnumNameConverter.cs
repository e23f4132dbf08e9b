using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Endpoints.Project.Models;

/// <summary>
/// Writes an enum value under the name it was declared with first, so that a name added later as an
/// alias of the value (ProjectStatus.PreCalculation = Calculation) never takes its place in an answer;
/// every name, alias or not, is read.
/// </summary>
internal sealed class DeclaredEnumNameConverter<TEnum>() : JsonStringEnumConverter<TEnum>(new DeclaredName())
    where TEnum : struct, Enum
{
    private sealed class DeclaredName : JsonNamingPolicy
    {
        public override string ConvertName(string name) => typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static)
            .First(f => f.GetValue(null)!.Equals(Enum.Parse<TEnum>(name))).Name;
    }
}
