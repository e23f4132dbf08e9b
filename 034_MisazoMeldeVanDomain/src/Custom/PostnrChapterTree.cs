/*
 * Keeps postnr chapters as a forest: a list of top-level chapters plus an index of the chapters it
 * was given, by Id. Parent links exist only as each chapter's Children list and are matched back
 * through Path and ParentPath. Load builds the forest from flat chapters, and the Add, Remove and
 * TryDelete methods reshape it. Sort renumbers SequenceNr per schema level and rewrites each Path
 * from the root down. GetParent and the methods built on it climb by scanning for the chapter
 * whose Children hold the current one, skipping predefined chapters.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Custom;

public class PostnrChapterTree
{
    /// <summary>
    /// Deepest level a chapter may have; IsChapterAddingAllowed refuses additions that would go
    /// below it.
    /// </summary>
    public const int MaxLevel = 6;
    
    /// <summary>
    /// Top-level chapters, plus those whose parent is predefined or was not found; Sort starts
    /// here.
    /// </summary>
    private readonly List<PostnrChapter> _roots = [];
    /// <summary>
    /// Indexed chapters at any depth, by Id; Count and GetAllChapters read this, not the roots.
    /// </summary>
    private readonly Dictionary<Guid, PostnrChapter> _nodes = [];

    public int Count => _nodes.Count;

    public Dictionary<Guid, PostnrChapter> Nodes => _nodes;
    public PostnrChapterTree() {}

    public PostnrChapterTree(List<PostnrChapter> chapters)
    {
        Load(chapters);
    }
    
    public void Load(List<PostnrChapter> chapters)
    {
        // Children are rebuilt from Path/ParentPath, so those of chapters not yet indexed are
        // cleared first; a chapter already indexed keeps its children. The index and roots are not
        // cleared, and a repeated Id is skipped.
        chapters.FindAll(p => !_nodes.ContainsKey(p.Id)).ForEach(p => p.Children.Clear());

        foreach (var chapter in chapters)
        {
            if (_nodes.TryAdd(chapter.Id, chapter))
            {
                if (chapter.Level > 1)
                {
                    // The parent is sought only among the chapters passed in, not those indexed
                    // earlier, by matching its Path to this chapter's ParentPath.
                    var parents = chapters.FindAll(p => p.Path == chapter.ParentPath);
                    if (parents.Count > 1)
                    {
                        // Several chapters can share a Path when they carry different
                        // XmlProjectIds, so the one with this chapter's XmlProjectId wins; if none
                        // match, the chapter becomes a root.
                        parents = parents.FindAll(p => p.XmlProjectId == chapter.XmlProjectId);
                    }

                    if (parents.Count > 0)
                    {
                        parents[0].Children.Add(chapter);
                    }
                    else
                    {
                        _roots.Add(chapter);
                    }
                }
                else
                {
                    _roots.Add(chapter);
                }
            }
        }
    }

    public bool TryAddChild(PostnrChapter chapter, string parentCode)
    {
        // A code already used anywhere in the tree, not just under the parent, refuses the add. An
        // empty parentCode, or one no chapter has, adds the chapter at root level.
        if (!_nodes.Values.All(p => p.Code != chapter.Code))
        {
            return false;
        }
        
        var parent = string.IsNullOrEmpty(parentCode) ? null : _nodes.Values.FirstOrDefault(p => p.Code == parentCode);
        AddChild(chapter, parent);
        return true;
    }
    
    public void AddChild(PostnrChapter chapter, Guid? parentId)
    {
        AddChild(chapter, FindById(parentId));
    }
    
    public void AddSibling(PostnrChapter chapter, Guid siblingId)
    {
        AddChild(chapter, GetParent(siblingId));
    }
    
    /// <summary>
    /// Inserts the chapter above childId: every chapter in childId's sibling list, not only
    /// childId, moves under it. That list is then emptied and the chapter takes their place. The
    /// list is the live roots or parent's Children, so Clear empties the tree's own list.
    /// </summary>
    public void AddParent(PostnrChapter chapter, Guid childId)
    {
        var parent = GetParent(childId);
        var siblings = GetSiblings(childId);

        siblings.ForEach(chapter.Children.Add);
        siblings.Clear();
        
        AddChild(chapter, parent);
    }
    
    public void Sort(PostNrSchema schema, int level = 0)
    {
        // Roots are level 1 with paths under "/"; a level of 0 sorts every level.
        Sort(_roots,"/", schema, 1, level);
    }

    /// <summary>
    /// Budgets whose chapter is not indexed keep their ChapterPath as it was.
    /// </summary>
    public void SetChapterPath(List<Budget> budgets)
    {
        foreach(var budget in budgets)
        {
            var chapter = FindById(budget.PostnrChapterId);
            if (chapter != null)
            {
                budget.ChapterPath = chapter.Path;
            }
        }
    }

    public void BuildChapterByLevel(List<IBudgetChapter> list, int level)
    {
        // When any row has neither chapter id nor SequenceNr1, every row is grouped by the part of
        // PostNr before its first dot, e.g. "12.3.4" gives "12"; a PostNr starting with a dot is
        // kept whole.
        var isUserChapter = list.Any(p => p.PostnrChapterId == null && string.IsNullOrEmpty(p.SequenceNr1));
        var counter = 0;
        var nodes = new Dictionary<string, int>();

        foreach (var budget in list)
        {
            if (isUserChapter)
            {
                var index = budget.PostNr.IndexOf(".", StringComparison.Ordinal);
                budget.LevelChapterPath = index > 0 ? budget.PostNr[..index] : budget.PostNr;
                budget.LevelChapterName = string.Empty;
            }
            else
            {
                // Otherwise the row takes its ancestor at the given level; a row whose chapter is
                // not found keeps its earlier LevelChapterName and LevelChapterPath.
                var chapter = GetParentByLevel(budget.PostnrChapterId, level);
                if (chapter != null)
                {
                    budget.LevelChapterName = chapter.Name;
                    budget.LevelChapterPath = GetCodePath(chapter.Id, ".");
                }
            }

            // LevelChapterNr numbers distinct paths in first-seen order, with empty paths grouped
            // under "<na>": paths "12", "13", "12" give 0, 1, 0.
            var chapterPath = string.IsNullOrEmpty(budget.LevelChapterPath) ? "<na>" : budget.LevelChapterPath; 
            if (nodes.TryAdd(chapterPath, counter))
            {
                counter++;
            }
            budget.LevelChapterNr = nodes[chapterPath];
        }
    }

    public void Remove(Guid id)
    {
        // The parent is looked up before the index entries go, because GetParent reads ParentPath
        // through the index. The whole subtree leaves the index, but only the chapter itself is
        // unlinked from its list.
        var parent = GetParent(id);
        var chapters = GetAllChildren(id, true);
        foreach (var chapter in chapters)
        {
            _nodes.Remove(chapter.Id);
        }
        
        var siblings = parent?.Children ?? _roots;

        siblings.RemoveAll(p => p.Id == id);
    }

    /// <summary>
    /// Removes one chapter and lifts its children into its own sibling list. This is refused when a
    /// child's code equals a remaining sibling's. Grandchildren stay under those children and in
    /// the index, and an unknown id returns false.
    /// </summary>
    public bool TryDelete(Guid id)
    {
        var chapter = FindById(id);
        if (chapter != null)
        {
            var siblings = GetSiblings(id);
            var sibCodes = siblings.Where(p => p.Id != id).Select(p => p.Code).ToArray();
            if (!chapter.Children.Any(p => sibCodes.Contains(p.Code)))
            {
                chapter.Children.ForEach(siblings.Add);
                chapter.Children.Clear();
                siblings.Remove(chapter);
                _nodes.Remove(id);
                // Removing from the roots does nothing when the chapter was not top-level.
                _roots.Remove(chapter);
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Codes from the root down to the chapter, e.g. "1.4.2"; empty for an unknown id.
    /// </summary>
    public string GetCodePath(Guid? id, string separator = ".")
    {
        return string.Join(separator, GetChapterPath(id).Select(c => c.Code));
    }

    /// <summary>
    /// The chapters from the root down to the chapter given; none for an unknown or null id.
    /// </summary>
    public List<PostnrChapter> GetChapterPath(Guid? id)
    {
        // Each step up is a GetParent scan of the index; the climb stops at a root or at a chapter
        // whose parent is predefined.
        var reverse = new List<PostnrChapter>();

        var chapter = FindById(id);
        while (chapter != null)
        {
            reverse.Insert(0, chapter);
            chapter = GetParent(chapter.Id);
        }

        return reverse;
    }

    public List<PostnrChapter> GetSiblings(Guid id)
    {
        var parent = GetParent(id);
        // Returns the live list, not a copy, so AddParent and TryDelete change the tree through
        // it.
        return parent == null ? _roots : parent.Children;
    }

    public List<PostnrChapter> GetChildren(Guid? id = null)
    {
        // With an id this is the chapter's own Children list, or a new empty list if unknown;
        // without one it is a copy of the roots.
        return id != null ? FindById(id)?.Children ?? [] : _roots.ToList();
    }

    /// <summary>
    /// Depth-first, each chapter before its descendants, with the chapter itself first when
    /// includeSelf is set; an unknown id gives an empty list.
    /// </summary>
    public List<PostnrChapter> GetAllChildren(Guid id, bool includeSelf = false)
    {
        var chapter = FindById(id);
        if (chapter != null)
        {
            var list = GetAllChildren(chapter);
            if (includeSelf)
            {
                list.Insert(0, chapter);
            }

            return list;
        }

        return [];
    }

    public PostnrChapter GetParent(Guid id)
    {
        var path = FindById(id)?.ParentPath;
        // A top-level ParentPath, or an unknown id, searches only the roots; otherwise the parent
        // must have the matching Path and list this id among its Children. Predefined chapters are
        // never returned, so a chapter under one counts as having no parent.
        return path is "/" or null
            ? _roots.FirstOrDefault(p => !p.IsPredefined && p.Children.Any(w => w.Id == id))
            : _nodes.Values.FirstOrDefault(p => !p.IsPredefined && p.Path == path && p.Children.Any(w => w.Id == id));
    }

    public PostnrChapter FindById(Guid? id)
    {
        return (id == null || !_nodes.TryGetValue(id.Value, out var node)) ? null : node;
    }

    public List<PostnrChapter> GetAllChapters()
    {
        return _nodes.Values.ToList();
    }

    public int GetLevelCount()
    {
        // Counts distinct Level values, so levels 1, 1, 2 and 4 give 3.
        return _nodes.Count > 0 ? _nodes.GroupBy(p => p.Value.Level).Count() : 0;
    }

    public ChapterAddingValidationResult IsChapterAddingAllowed(IReadonlyPostnrChapter chapter, NodeType position)
    {
        switch (position)
        {
            case NodeType.Child:

                // A child of a level-6 chapter would be level 7.
                if (chapter.Level == MaxLevel)
                {
                    return new ChapterAddingValidationResult
                    {
                        ErrorCode = ChapterAddingValidationErrorCode.MaximumNumberOfLevelsExceeded
                    };
                }

                break;

            case NodeType.Parent:

                // Adding a parent pushes this chapter and its whole subtree one level down, so the
                // subtree, self included, is checked for imported chapters and for one already at
                // MaxLevel.
                var kids = GetAllChildren(chapter.Id, true);

                if (kids.Any(p => !string.IsNullOrEmpty(p.XmlProjectId)))
                {
                    return new ChapterAddingValidationResult { ErrorCode = ChapterAddingValidationErrorCode.ImportedChaptersDetected };
                }

                if (kids.Count > 0)
                {
                    if (kids.Max(p => p.Level) == MaxLevel)
                    {
                        return new ChapterAddingValidationResult
                        {
                            ErrorCode = ChapterAddingValidationErrorCode.MaximumNumberOfLevelsExceeded
                        };
                    }
                }

                break;
        }
        
        // Positions other than Child and Parent are always allowed.
        return new ChapterAddingValidationResult { Allowed = true };
    }
    
    public bool IsCodeDuplicated(Guid chapterId, NodeType position, string code)
    {
        switch (position)
        {
            case NodeType.Child: return GetChildren(chapterId).Any(c => c.Code == code);
            
            // The sibling list includes the chapter itself, so its own code counts as a duplicate.
            case NodeType.Sibling: return GetSiblings(chapterId).Any(c => c.Code == code);
        }

        // Other positions are not checked and report no duplicate.
        return false;
    }
    
    private PostnrChapter GetParentByLevel(Guid? id, int level)
    {
        var chapter = FindById(id);
        // Climbs while deeper than the level: a level-4 chapter asked for level 2 yields its
        // level-2 ancestor, a chapter at or above the level is returned as is, and a missing
        // parent on the way gives null.
        while (chapter != null && chapter.Level > level)
        {
            chapter = GetParent(chapter.Id);
        }

        return chapter;
    }
    
    private static List<PostnrChapter> GetAllChildren(PostnrChapter chapter)
    {
        var kids = new List<PostnrChapter>();

        chapter.Children.ForEach(p =>
        {
            kids.Add(p);
            kids.AddRange(GetAllChildren(p));
        });

        return kids;
    }
    
    private void AddChild(PostnrChapter chapter, PostnrChapter parent)
    {
        // A predefined or null parent puts the chapter among the roots, matching GetParent, which
        // never returns a predefined chapter.
        _nodes.TryAdd(chapter.Id, chapter);

        if (parent is { IsPredefined: false })
        {
            parent.Children.Add(chapter);
        }
        else
        {
            _roots.Add(chapter);
        }
    }
    private static void Sort(List<PostnrChapter> chapters, string parentPath, PostNrSchema schema, int level, int fixedLevel)
    {
        if (chapters.Count == 0)
        {
            return;
        }

        // Off the fixed level, the existing SequenceNr order is kept and only Path is rebuilt,
        // e.g. "/0/2/". A depth the schema has no level for (an imported schema holds only the
        // file's levels) sorts as the level a new schema has there, so siblings get their own paths.
        var pnl = fixedLevel == 0 || fixedLevel == level ? schema.GetChapterLevel(level) ?? new PostNrLevel(PostNrSchema.ChapterLevelType) : null;
        if (pnl != null)
        {
            chapters.Sort((c1, c2) => ChapterComparer(c1, c2, pnl));

            for (var i = 0; i < chapters.Count; i++)
            {
                // SequenceNr becomes the 0-based position after sorting, and the Path built below
                // uses it.
                chapters[i].SequenceNr = i;
            }
        }

        foreach (var chapter in chapters)
        {
            chapter.Path = $"{parentPath}{chapter.SequenceNr}/";
            Sort(chapter.Children, chapter.Path, schema, level + 1, fixedLevel);
        }
    }
    
    private static int ChapterComparer(IReadonlyPostnrChapter x1, IReadonlyPostnrChapter x2, PostNrLevel level)
    {
        // Numeric only when the level is numeric and both codes parse, so "9" sorts before "10";
        // otherwise ordinal, where "10" sorts before "9".
        return level.IsNumeric && int.TryParse(x1.Code, out var i1) && int.TryParse(x2.Code, out var i2) ? i1.CompareTo(i2) : string.CompareOrdinal(x1.Code, x2.Code);
    }
}

/// <summary>
/// Outcome of IsChapterAddingAllowed: when refused, Allowed is false and ErrorCode says why.
/// </summary>
public class ChapterAddingValidationResult
{
	public bool Allowed { get; init; }

	public ChapterAddingValidationErrorCode ErrorCode { get; init; }
}
