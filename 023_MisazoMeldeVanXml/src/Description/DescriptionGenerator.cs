/*
 * Builds a formatted description as RTF and plain text from a DescriptionTemplate, and adds a
 * quantities table to existing RTF. GenerateDescription creates two rich text controllers from the
 * injected factory. One receives every appended run and paragraph. The other only converts RTF
 * snippets to plain text, so GenerateText can tell whether an RTF field holds any visible text.
 * GenerateText writes its sections in a fixed order: title, quantity rule, matrices with their
 * post specifications, keywords, under text, then the requirements list unless the standard
 * reports IsAma. AppendQuantities loads RTF, inserts a borderless two-column table at its end and
 * returns the new RTF.
 */
using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Xml.Description.Models;
using Misazo.MeldeVan.XmlSchemas.Ns34592012;

namespace Misazo.MeldeVan.Xml.Description;

using Document = DevExpress.XtraRichEdit.API.Native.Document;

public class DescriptionGenerator : IDescriptionGenerator
{
    #region Constructors

    /// <summary>
    /// Controllers are not kept as state: each public method creates its own from this factory and
    /// disposes them before returning.
    /// </summary>
    public DescriptionGenerator(IRichTextControllerFactory richTextFactory) => _richTextFactory = richTextFactory;

    #endregion

    #region Methods

    public Models.Text GenerateDescription(DescriptionTemplate template)
    {
        using IRichTextController richText = _richTextFactory.Create();
        using IRichTextController converter = _richTextFactory.Create();

        // The conversion lambda reloads the second controller with each snippet, so these checks
        // never touch the document being built.
        GenerateText(template, richText, rtf => converter.Rtf(rtf).Plain());

        // Both forms are read after GenerateText has finished, so Rtf and Plain describe the same
        // content.
        return new Models.Text
        {
            Rtf = richText.Rtf(),
            Plain = richText.Plain()
        };
    }

    /// <summary>
    /// Returns new RTF with the quantities table added after the existing content; the input string
    /// itself is left unchanged.
    /// </summary>
    public string AppendQuantities(string rtf, List<PriceInfoQuantity> model)
    {
        using IRichTextController controller = _richTextFactory.Create();

        controller.Rtf(rtf);
        // The RTF has to be loaded before Edit runs, so that the table is inserted after the
        // loaded content.
        controller.Edit(doc => GenerateQuantities(model, doc));

        return controller.Rtf();
    }

    #endregion

    #region Helpers

    /// <summary>
    /// rtfToPlain is used only to test RTF fields for visible text; every append goes to richText.
    /// </summary>
    private static void GenerateText(DescriptionTemplate template, IRichTextController richText, Func<string, string> rtfToPlain)
    {
        using Font regularFont = new("Arial", 10);
        using Font italicFont = new("Arial", 10, FontStyle.Italic);
        using Font headerFont = new("Arial", 10, FontStyle.Bold);

        // The title is bold and gets its own paragraph; it is skipped when null or empty, as is
        // the quantity rule below.
        if (!string.IsNullOrEmpty(template.Title))
        {
            richText.AppendPlain(template.Title, headerFont);
            richText.AppendParagraph();
        }

        if (!string.IsNullOrEmpty(template.QuantityRule))
        {
            richText.AppendPlain(template.QuantityRule, regularFont);
            richText.AppendParagraph();
        }

        foreach (MatrixOption matrix in template.Matrices)
        {
            // A matrix line is the keyword in bold, then its value in blue, or the placeholder in
            // red when no value is set; the line ends with a paragraph even when all three are
            // empty.
            if (!string.IsNullOrEmpty(matrix.Keyword))
                richText.AppendPlain(matrix.Keyword, headerFont);

            // CustomValue wins unless it is null or whitespace: CustomValue "  " with
            // SelectedValue "B" writes " B" in blue.
            string value = string.IsNullOrWhiteSpace(matrix.CustomValue) ? matrix.SelectedValue : matrix.CustomValue;
            if (!string.IsNullOrEmpty(value))
                richText.AppendPlain(" " + value, regularFont, Color.Blue);
            else if (!string.IsNullOrEmpty(matrix.Placeholder))
                richText.AppendPlain(" " + matrix.Placeholder, regularFont, Color.Red);

            richText.AppendParagraph();

            // Each post specification is indented by 0.5: Kode, the first Overskrift entry, then
            // one line per Matrisevalg in the regular font and one per Stikkordvalg in italic,
            // each written as keyword, space, text.
            if (matrix.PostSpecifications?.Count > 0)
            {
                foreach (PostSpecification postSpec in matrix.PostSpecifications)
                {
                    richText.LeftIndent(0.5f, _ =>
                    {
                        richText.AppendPlain(postSpec.Kode, regularFont);
                        richText.AppendParagraph();
                        richText.AppendPlain(postSpec.Overskrift?.FirstOrDefault(), regularFont);
                        richText.AppendParagraph();

                        if (postSpec.Matrisevalg?.Count > 0)
                        {
                            foreach (nstMatrisevalgDelpost matrisevalg in postSpec.Matrisevalg)
                            {
                                richText.AppendPlain($"{((nstMatrisevalg)matrisevalg).Stikkord} {matrisevalg.Tekst}", regularFont);
                                richText.AppendParagraph();
                            }
                        }

                        if (postSpec.Stikkordvalg?.Count > 0)
                        {
                            foreach (nstStikkordvalg stikkordvalg in postSpec.Stikkordvalg)
                            {
                                richText.AppendPlain($"{stikkordvalg.Stikkord} {stikkordvalg.Tekst}", italicFont);
                                richText.AppendParagraph();
                            }
                        }
                    });
                }
            }
        }

        foreach (WorkCodeText.KeywordOption keyword in template.Keywords)
        {
            string keywordText = keyword.Keyword;

            // A colon is added only when the keyword is non-empty and contains none: "Size"
            // becomes "Size:", while "a:b" stays as it is.
            if (!string.IsNullOrEmpty(keyword.Keyword) && keyword.Keyword.LastIndexOf(':') < 0)
                keywordText += ":";

            richText.AppendPlain(keywordText, italicFont);
            // The text follows after a space even when the keyword is empty.
            richText.AppendPlain(" " + keyword.Text, regularFont);
            richText.AppendParagraph();
        }

        if (template.UnderText is not null)
        {
            // Plain under text takes precedence and is written without a font. Rtf is used only
            // when Plain is blank and the Rtf converts to visible text.
            if (!string.IsNullOrWhiteSpace(template.UnderText.Plain))
            {
                richText.AppendPlain(template.UnderText.Plain);
                richText.TrimEnd();
                richText.AppendParagraph();
            }
            else if (!string.IsNullOrWhiteSpace(rtfToPlain(template.UnderText.Rtf)))
            {
                richText.AppendRtf(template.UnderText.Rtf);
                richText.TrimEnd();
                richText.AppendParagraph();
            }
        }

        // When the standard reports IsAma, the description ends here with no requirements section.
        if (Standard.Create(template.Standard).IsAma)
            return;

        richText.AppendPlain("Andre krav: ", italicFont);

        // Only checked requirements are listed. With none, the section reads "Andre krav: Nei" and
        // ends without a final paragraph.
        List<Models.Requirement> requirements = template.Requirements.FindAll(p => p.Checked);
        if (requirements.Count is 0)
        {
            richText.AppendPlain("Nei", regularFont);
            return;
        }

        // Requirements appear in the order of their Key enum values, each starting on a new
        // paragraph with a hanging-indent label.
        foreach (Models.Requirement requirement in requirements.OrderBy(c => c.Key))
        {
            // The label letter is the last character of the key's name, lowercased: a key whose
            // name ends in "B" gives "b)" followed by a tab.
            char lastChar = requirement.Key.ToString().ToLower().Last();

            richText.AppendParagraph();
            // Custom keys get only the letter; other keys also get GetName() with line breaks
            // removed, followed by a colon.
            richText.HangingLeftIndent(0.5f, _ => richText.AppendPlain(requirement.Key == Domain.Enums.Requirement.Custom ? $"{lastChar})\t" : $"{lastChar})\t{requirement.Key.GetName().Replace(Environment.NewLine, "")}:", italicFont));

            // Blank RTF adds nothing after the label. For Custom, the RTF continues on the label's
            // line; for other keys it starts a new paragraph indented by 0.5.
            if (!string.IsNullOrWhiteSpace(rtfToPlain(requirement.Rtf)))
            {
                switch (requirement.Key)
                {
                    case Domain.Enums.Requirement.Custom:
                        richText.AppendRtf(requirement.Rtf);
                        break;

                    default:
                        richText.AppendParagraph();
                        richText.LeftIndent(0.5f, _ => richText.AppendRtf(requirement.Rtf));
                        break;
                }

                richText.TrimEnd();
            }
        }
    }

    /// <summary>
    /// The table is created at the end of the document with model.Count rows. Rows are filled in
    /// ascending Nr order, whatever the order of the list.
    /// </summary>
    private static void GenerateQuantities(List<PriceInfoQuantity> model, Document doc)
    {
        Table quantitiesTable = doc.Tables.Create(doc.Range.End, model.Count, 2);

        PriceInfoQuantity[] quantities = model.OrderBy(p => p.Nr).ToArray();
        for (int i = 0; i < quantities.Length; i++)
        {
            _ = doc.InsertText(quantitiesTable[i, 0].Range.Start, quantities[i].Text);
            // The quantity is formatted with "n2": under an English culture, 1234.5 becomes
            // "1,234.50". Only this cell is right-aligned.
            DocumentRange runRange = doc.InsertText(quantitiesTable[i, 1].Range.Start, quantities[i].Quantity.ToString("n2"));

            ParagraphProperties paragraphProperties = doc.BeginUpdateParagraphs(runRange);
            paragraphProperties.Alignment = ParagraphAlignment.Right;
            doc.EndUpdateParagraphs(paragraphProperties);
        }

        // The indent and all six border settings are changed inside one BeginUpdate/EndUpdate
        // pair, so they apply as a single update.
        quantitiesTable.BeginUpdate();
        quantitiesTable.Indent = 0;
        quantitiesTable.Borders.Top.LineStyle = BorderLineStyle.None;
        quantitiesTable.Borders.Bottom.LineStyle = BorderLineStyle.None;
        quantitiesTable.Borders.Left.LineStyle = BorderLineStyle.None;
        quantitiesTable.Borders.Right.LineStyle = BorderLineStyle.None;
        quantitiesTable.Borders.InsideHorizontalBorder.LineStyle = BorderLineStyle.None;
        quantitiesTable.Borders.InsideVerticalBorder.LineStyle = BorderLineStyle.None;
        quantitiesTable.EndUpdate();
    }

    #endregion

    #region Fields

    private readonly IRichTextControllerFactory _richTextFactory;

    #endregion
}
