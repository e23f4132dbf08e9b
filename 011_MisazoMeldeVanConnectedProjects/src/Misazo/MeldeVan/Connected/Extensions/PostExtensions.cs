/*
 * Checks a Post for required content and returns the problems found as an array of
 * PostValidationError values.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Connected.Projects.Models;

namespace Misazo.MeldeVan.Connected.Extensions;

public static class PostExtensions
{
    public static PostValidationError[] Validate(this Post post)
    {
        var errors = new List<PostValidationError>();

        if (post.PostNumberParts == null || post.PostNumberParts.Count == 0)
        {
            errors.Add(PostValidationError.MissingPostNumberParts);
        }

        // An empty array means the post passed; a null or empty PostNumberParts adds
        // MissingPostNumberParts.
        return [.. errors];
    }
}

public enum PostValidationError { MissingPostNumberParts = 1 }
