/*
 * Tests DocumentProperties.GetCustomFileName, which builds a file name from the static pattern
 * list and from the static settings for part delimiter, date order and date delimiter. Pattern
 * writes those settings and appends parts through GetProperties, so each test sets its pattern
 * before asking for a name. Parts read core properties, custom properties or names of the sheet
 * and its views. The sheet passed in decides the sheet name.
 */
using System;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class FileNameTests : Host
    {
        readonly Document document;
        readonly DrawingSheet sheet;

        public FileNameTests()
        {
            document = NewDocument("Bracket", out sheet);
            Window.Create(sheet);
        }

        /// <summary>
        /// The file-name delimiter goes between parts. The date delimiter goes only inside a date.
        /// </summary>
        static void Pattern(Delimiter fileNameDelimiter, DateType dateType, Delimiter dateDelimiter, params DocumentProperty[] parts)
        {
            DocumentProperties.DocumentPropertiesSettings.FileNameDelimiter = fileNameDelimiter;
            DocumentProperties.DocumentPropertiesSettings.DateType = dateType;
            DocumentProperties.DocumentPropertiesSettings.DateDelimiter = dateDelimiter;
            foreach (DocumentProperty part in parts)
                DocumentProperties.GetProperties().Add(part);
        }

        [Fact]
        public void CustomFileNameJoinsThePartsWithTheDelimitersAndDateOrderOfTheSettings()
        {
            document.CoreProperties.Title = "Bracket";
            document.CoreProperties.Revision = "B";
            document.CoreProperties.Created = new DateTime(2026, 3, 2);
            // Parts join in list order with dashes. The created date comes year first with dots,
            // and the custom string is copied as given.
            Pattern(Delimiter.Dash, DateType.yyyymmdd, Delimiter.Dot, new DPTitle(), new DPRevision(), new DPCreated(), new DPCustomString("final"));

            Assert.Equal("Bracket-B-2026.03.02-final", DocumentProperties.GetCustomFileName(sheet));
        }

        /// <summary>
        /// Each order uses underscores. A two-digit year keeps the year's last two digits, and the
        /// time of day is dropped.
        /// </summary>
        [Theory]
        [InlineData(DateType.yymmdd, "26_11_05")]
        [InlineData(DateType.yyyymmdd, "2026_11_05")]
        [InlineData(DateType.mmddyy, "11_05_26")]
        [InlineData(DateType.mmddyyyy, "11_05_2026")]
        [InlineData(DateType.ddmmyy, "05_11_26")]
        [InlineData(DateType.ddmmyyyy, "05_11_2026")]
        public void DatesFollowTheDateOrder(DateType dateType, string expected)
        {
            document.CoreProperties.Modified = new DateTime(2026, 11, 5, 14, 30, 0);
            Pattern(Delimiter.None, dateType, Delimiter.Underscore, new DPModified());

            Assert.Equal(expected, DocumentProperties.GetCustomFileName(sheet));
        }

        [Fact]
        public void AbsentDatesAddNothingButKeepTheirDelimiter()
        {
            document.CoreProperties.LastPrinted = new DateTime(2026, 1, 2);
            // Created and Modified are unset, so they add empty text, but the commas between parts
            // stay: four parts give three commas. Today's date uses the same day-month-year order.
            Pattern(Delimiter.Comma, DateType.ddmmyy, Delimiter.Dash, new DPCreated(), new DPModified(), new DPLastPrinted(), new DPDateToday());

            Assert.Equal(",,02-01-26," + DateTime.Today.ToString("dd-MM-yy"), DocumentProperties.GetCustomFileName(sheet));
        }

        [Fact]
        public void CustomPropertiesAreLookedUpByNameAndDatesAmongThemFormatted()
        {
            CustomProperty.Create(document, "Material", "Steel");
            CustomProperty.Create(document, "Approved", new DateTime(2026, 11, 25));
            CustomProperty.Create(document, "Batch", 42);
            // A string value is copied, a date value takes the date order with no delimiter, and a
            // number becomes its text. A missing or empty name gives empty text, which leaves two
            // trailing underscores.
            Pattern(Delimiter.Underscore, DateType.yymmdd, Delimiter.None,
                new DPCustomProperty("Material"), new DPCustomProperty("Approved"), new DPCustomProperty("Batch"), new DPCustomProperty("Missing"), new DPCustomProperty(""));

            Assert.Equal("Steel_261125_42__", DocumentProperties.GetCustomFileName(sheet));
        }

        [Fact]
        public void PartAndSheetNamesComeFromTheFirstViewWithAPart()
        {
            DrawingSheet sheet2 = new DrawingSheet(document, "Sheet2");
            // This view has no part, so the names come from the next view, the first with a part.
            new DrawingView(sheet2, null);
            new DrawingView(sheet2, document.MainPart);
            Pattern(Delimiter.Dot, DateType.yymmdd, Delimiter.Dot, new DPMainPartName(), new DPMainPartFileName(), new DPDrawingSheetName());

            Assert.Equal("Bracket.Bracket.scdoc.Sheet2", DocumentProperties.GetCustomFileName(sheet2));
            // Reading the main part's file name leaves the document's MainPartDisplaysFileName
            // setting false.
            Assert.False(document.MainPartDisplaysFileName);
        }

        [Fact]
        public void AnAbsentOrEmptyPatternGivesDummy()
        {
            // Before any pattern exists, the name falls back to the fixed text dummy.
            Assert.Equal("dummy", DocumentProperties.GetCustomFileName(sheet));
            // Calling GetProperties without adding parts turns the absent pattern into an empty
            // one, which gives the same fallback.
            DocumentProperties.GetProperties();

            Assert.Equal("dummy", DocumentProperties.GetCustomFileName(sheet));
        }
    }
}
