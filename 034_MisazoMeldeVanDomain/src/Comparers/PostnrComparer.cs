namespace Misazo.MeldeVan.Domain.Comparers;

/// <summary>
/// Compares item numbers block by block; digits and non-digits form separate blocks, and a dot ends
/// a block.
/// </summary>
public static class PostnrComparer
{
    private class PostnrComparerBlock
    {
        public bool IsNumeric { get; set; }
        public string Value { get; set; } = string.Empty;
    }

    public static int Compare(string strA, string strB)
    {
        var retVal = 0;
        var a = GetComparisonBlocks(strA);
        var b = GetComparisonBlocks(strB);

        // Only the blocks both numbers share are compared here; any length difference is settled
        // after the loop.
        var maxLen = a.Count >= b.Count ? b.Count : a.Count;
        for(var i = 0; i < maxLen; i++)
        {
            var blockA = a[i];
            var blockB = b[i];

            switch(blockA.IsNumeric)
            {
                // If both blocks are numeric, compare the numbers
                case true when blockB.IsNumeric && long.TryParse(blockA.Value, out var valA) &&
                               long.TryParse(blockB.Value, out var valB):
                {
                    // Numbers with the same value but a different notation are ordered
                    // by the length of their string, the shorter one being lower
                    // (e.g. 1.1 is lower than 1.01)

                    retVal = valA switch
                    {
                        _ when valA != valB => valA.CompareTo(valB),
                        _ => blockA.Value.Length == blockB.Value.Length
                            ? valA.CompareTo(valB)
                            : blockA.Value.Length.CompareTo(blockB.Value.Length)
                    };

                    break;
                }
                // Numbers in decimal point notation will come first
                case true when !blockB.IsNumeric:
                    retVal = -1;
                    break;
                // Two non-numeric blocks compare ordinally. A text block sorts after a numeric
                // one.
                default:
                {
                    if(!blockB.IsNumeric)
                    {
                        retVal = string.CompareOrdinal(blockA.Value, blockB.Value);
                    }
                    else if(!blockA.IsNumeric)
                    {
                        retVal = 1;
                    }

                    break;
                }
            }

            if(retVal != 0)
            {
                break;
            }
        }

        // If all blocks match until the point of one of them ending, then the shorter
        // one is lower than the longer one.
        // E.g. 1.1 < 1.1.2
        if(retVal == 0 && a.Count != b.Count)
        {
            retVal = a.Count > b.Count ? 1 : -1;
        }

        return retVal;
    }

    private static List<PostnrComparerBlock> GetComparisonBlocks(string str)
    {
        // A null input becomes empty, giving no blocks, so it sorts before any non-empty number.
        if(string.IsNullOrEmpty(str))
        {
            str = string.Empty;
        }

        var retVal = new List<PostnrComparerBlock>();

        var charArray = str.ToCharArray();
        for(var i = 0; i < charArray.Length; i++)
        {
            var c = charArray[i];

            PostnrComparerBlock? currentBlock = null;

            // A dot starts a new empty block, and the next characters fill it. Two dots in a row
            // leave an empty block that compares as text.
            if(c.Equals('.'))
            {
                currentBlock = new PostnrComparerBlock();
                // For designating equality between notations with different decimal point levels
                // e.g. 1.1. = 1.1.0
                if(i == charArray.Length - 1)
                {
                    currentBlock.Value = "0";
                    currentBlock.IsNumeric = true;
                }

                retVal.Add(currentBlock);
                continue;
            }

            var isNum = char.IsNumber(c);

            if(retVal.Count > 0)
            {
                currentBlock = retVal[^1];
            }


            // A new block opens only when the character kind changes; e.g. "12a" becomes the
            // blocks "12" and "a".
            if(currentBlock == null || (currentBlock.Value.Length > 0 && currentBlock.IsNumeric != isNum))
            {
                currentBlock = new PostnrComparerBlock();
                retVal.Add(currentBlock);
            }

            currentBlock.IsNumeric = isNum;
            currentBlock.Value = $"{currentBlock.Value}{c}";
        }

        return retVal;
    }
}
