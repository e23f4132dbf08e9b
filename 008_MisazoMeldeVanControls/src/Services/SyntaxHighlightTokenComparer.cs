/*
 * Orders syntax highlight tokens by ascending Start position, subtracting one token's start from
 * the other's.
 */
using System.Collections.Generic;
using DevExpress.XtraRichEdit.API.Native;

namespace Misazo.MeldeVan.Controls.Services
{
	public class SyntaxHighlightTokenComparer : IComparer<SyntaxHighlightToken>
	{
		public int Compare(SyntaxHighlightToken x, SyntaxHighlightToken y) => x.Start - y.Start;
	}
}
