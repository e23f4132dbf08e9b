/*
 * Plain data holders for a saved grid layout: its name, whether it is a preset, find panel
 * visibility, and each column's visibility, position, sorting, grouping, width and optional band.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace Misazo.MeldeVan.Controls.Layouts
{
	public class UserLayout
	{
		public Guid Id { get; set; }
		public string GridName { get; set; }
		public string Name { get; set; }
		public bool IsPreset { get; set; }
		public bool ShowFindPanel { get; set; }
		/// <summary>
		/// Starts as an empty list, so a newly built layout can be iterated without a null check.
		/// </summary>
		public List<UserLayoutColumn> Columns { get; set; } = new List<UserLayoutColumn>();
	}

	public class UserLayoutColumn
	{
		public string Id { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public int SortIndex { get; set; }
		public ColumnSortOrder SortOrder { get; set; }
		public int GroupIndex { get; set; }
		public int Width { get; set; }
		public int? BandIndex { get; set; }
	}
}
