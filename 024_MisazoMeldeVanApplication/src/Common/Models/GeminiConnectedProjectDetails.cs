/*
 * Adds a posts flag and a JSON-producing delegate that returns null by default.
 */
namespace Misazo.MeldeVan.Application.Common.Models;

public class GeminiConnectedProjectDetails : GeminiConnectedProjectInfo
{
	public bool HasPosts { get; set; }

	public Func<string> AsJson { get; init; } = () => null;
}
