/*
 * Counts the posts uploaded and failed in one pass, together with any error from uploading their
 * contract.
 */
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class UploadPostsResult
{
    public int UploadedPosts { get; set; }
    public int FailedPosts { get; set; }
    public IHttpError ContractUploadError { get; set; }
}
