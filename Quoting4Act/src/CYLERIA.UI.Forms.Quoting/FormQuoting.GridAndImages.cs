/*
 * Sets up the quote grid's columns and converts text into file names and images. AddGridColumns
 * creates one visible column per looked-up name, using the same string as caption and field name.
 * ConfigureGridColumns finds columns by those names, so columns with those names must already be
 * in the grid. The image helpers repair Base64 text, decode it and copy the loaded bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace CYLERIA.UI.Forms.Quoting
{
  public partial class FormQuoting : XtraForm
  {
    private void ConfigureGridColumns()
    {
      // Only five of the seven names added below become read-only; the columns for 1144 and 1258
      // stay editable.
      foreach (int index in new[] { 1124, 1170, 1192, 1206, 1226 })
        SetColumnReadOnly(GetColumnOptions(GetColumnByName(GetColumns(this.QuoteGrid), LookupByIndex(index))), true);
      foreach (int index in new[] { 1170, 1192, 1206, 1226 })
        SetFormatType(GetColumnDisplayFormat(GetColumnByName(GetColumns(this.QuoteGrid), LookupByIndex(index))), FormatType.Numeric);
      foreach (int index in new[] { 1170, 1192, 1206, 1226 })
        SetFormatString(GetColumnDisplayFormat(GetColumnByName(GetColumns(this.QuoteGrid), LookupByIndex(index))), LookupByIndex(1356));
      SetShowFooter(GetGridOptionsView(this.QuoteGrid), true);
      // The footer shown above gets a sum over column 1226, and that summary reads the column's
      // own field.
      SetSummaryFieldName(GetColumnSummaryItem(GetColumnByName(GetColumns(this.QuoteGrid), LookupByIndex(1226))), LookupByIndex(1226));
      SetSummaryType(GetColumnSummaryItem(GetColumnByName(GetColumns(this.QuoteGrid), LookupByIndex(1226))), SummaryItemType.Sum);
    }

    private void AddGridColumns()
    {
      foreach (int index in new[] { 1124, 1144, 1170, 1192, 1206, 1226, 1258 })
      {
        GridColumn column = new GridColumn();
        SetColumnCaption(column, LookupByIndex(index));
        SetColumnFieldName(column, LookupByIndex(index));
        SetColumnVisible(column, true);
        AddColumn(GetColumns(this.QuoteGrid), column);
      }
    }

    public static string MakeValidFileName(string name)
    {
      // The invalid characters are escaped so the pattern treats them as literal characters.
      string invalidChars = (string) EscapeRegex(new string((char[]) GetInvalidFileNameChars()));
      string pattern = (string) FormatText(LookupByIndex(1364), invalidChars);
      return (string) ReplaceRegex(name, pattern, LookupByIndex(1410));
    }

    public static Image GetImageFromString(string ImageText)
    {
      // Null or empty text yields null rather than an exception.
      if (IsNullOrEmptyString(ImageText))
        return null;
      byte[] buffer = (byte[]) DecodeBase64(RepairBase64Image(ImageText));
      MemoryStream memoryStream = new MemoryStream(buffer);
      // Copying into a new Bitmap keeps the result usable after the stream and the loaded bitmap
      // are disposed.
      using (memoryStream)
      using (Bitmap streamImage = (Bitmap) LoadImageFromStream(memoryStream))
        return new Bitmap(streamImage);
    }

    private void HandlePreviewClick(object sender, EventArgs e)
    {
      GenerateQuotePdf(true);
    }

    public static string FixBase64ForImage(string Image)
    {
      // The builder starts with capacity equal to the input length, and the two looked-up
      // substrings are removed from it.
      StringBuilder stringBuilder = new StringBuilder(Image, GetStringLength(Image));
      ReplaceInBuilder(stringBuilder, LookupByIndex(1416), string.Empty);
      ReplaceInBuilder(stringBuilder, LookupByIndex(1424), string.Empty);
      return stringBuilder.ToString();
    }
  }
}
