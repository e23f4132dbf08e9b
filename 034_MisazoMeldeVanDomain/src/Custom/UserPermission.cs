/*
 * Holds a user's combined read and write right masks and answers flag checks against them.
 */
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom;

public class UserPermission(long rr, long wr)
{
    /// <summary>
    /// Admin only when both masks equal Role.AdminRight exactly, not when they merely include it.
    /// </summary>
    public bool IsAdmin => rr == Role.AdminRight && wr == Role.AdminRight;

    public bool HasReadRight(Right right)
    {
        return rr.HasAnyFlags((long)right);
    }

    public bool HasWriteRight(Right right)
    {
        // A write right also needs the same flag in the read mask.
        return rr.HasAnyFlags((long)right) && wr.HasAnyFlags((long)right);
    }

    public bool HasAnyRight()
    {
        return rr != 0 || wr != 0;
    }

    /// <summary>
    /// Folds every entry's masks in with AddFlag; an empty list gives zero masks, so HasAnyRight
    /// returns false.
    /// </summary>
    public static UserPermission Accumulate(List<Rights> rights)
    {
        long rightsMask = 0;
        long writeRightsMask = 0;
        foreach (var right in rights)
        {
            rightsMask = rightsMask.AddFlag(right.Read);
            writeRightsMask = writeRightsMask.AddFlag(right.Write);
        }

        return new UserPermission(rightsMask, writeRightsMask);
    }
}
