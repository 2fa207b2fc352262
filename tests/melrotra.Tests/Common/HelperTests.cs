/*
 * Pins the behaviour of the shared helpers through worked inputs: path shortcuts, XML value
 * readers, string matching and conversion, argument splitting, pivoting rows into columns, and
 * encryption round trips. The path test changes the process-wide MELROTRA variable and resets it
 * in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Common.Crypt;
using Melrotra.Common.DB;
using Melrotra.Common.StringExtensions;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Common
{
    public class HelperTests
    {
        [Fact]
        public void LegacyPathExpandsKnownShortcutsAndKeepsUnknownOnes()
        {
            var folder = Path.Combine(Path.GetTempPath(), "melrotra");
            System.Environment.SetEnvironmentVariable("MELROTRA", folder);
            try
            {
                // The shortcut is written in lower case while the variable is MELROTRA. It still
                // expands, and the unknown %NoSuchShortcut% is kept literally in the result.
                var resolved = CommonKernel.Create(new RecordingLogger()).Get<ILegacyPathResolver>().Resolve("%melrotra%\\Licenses\\%NoSuchShortcut%");

                Assert.Equal(Path.Combine(folder, "Licenses", "%NoSuchShortcut%"), resolved);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("MELROTRA", null);
            }
        }

        [Fact]
        public void XmlHelpersGiveTheirDefaultsForMissingOrMalformedValues()
        {
            // Count holds x, which is not a number, and Position holds after, which is not a
            // DayOfWeek name, so both lookups below must fall back to their defaults.
            var element = XElement.Parse("<E Flag=\"true\" Number=\"1\" Count=\"x\"><Child>true</Child><Position>after</Position><Double>1.5</Double></E>");

            Assert.Equal(string.Empty, element.GetAttributeValueAsString("Missing"));
            Assert.Equal(string.Empty, element.GetChildElementValueAsString("Missing"));
            Assert.True(element.GetAttributeValueAsBooleanDefaultFalse("Flag"));
            Assert.False(element.GetAttributeValueAsBooleanDefaultFalse("Missing"));
            Assert.True(element.GetAttributeValueAsBooleanDefaultTrue("Missing"));
            // The attribute value 1 is read as true.
            Assert.True(element.GetAttributeValueNumberAsBooleanDefaultFalse("Number"));
            Assert.Equal(0, element.GetAttributeValueAsIntDefaultZero("Count"));
            Assert.True(element.GetChildElementValueAsBoolean("Child", false));
            Assert.Equal(DayOfWeek.Monday, element.GetChildElementValueAsEnum("Position", DayOfWeek.Monday));
            Assert.Equal(1.5, element.Element("Double").GetElementValueAsDouble());
            // The child New does not exist yet, so it is created, and the returned element must be
            // the same instance that now sits in the tree.
            Assert.Same(element.GetChildElementCreateIfNotExisting("New"), element.Element("New"));
        }

        [Fact]
        public void DeleteElementRemovesOnlyChildrenCarryingTheGivenAttributes()
        {
            var element = XElement.Parse("<OfficeIntegration><OfficeProduct Name=\"Word\" /><OfficeProduct Name=\"PowerPoint\" Version=\"2007\" /></OfficeIntegration>");

            // The PowerPoint element has an extra Version attribute and is still removed, so a
            // match needs only the name and the attributes given. The Word element stays.
            element.DeleteElement(new XElement("OfficeProduct", new XAttribute("Name", "PowerPoint")));

            Assert.Equal("Word", (string)element.Element("OfficeProduct").Attribute("Name"));
            Assert.Single(element.Elements());
        }

        [Fact]
        public void StringHelpersMatchPatternsAndConvert()
        {
            // The matching ignores case and covers the whole string, so a trailing .bak fails. The
            // ? stands for exactly one character.
            Assert.True("Report.DOCX".IsLike("*.docx"));
            Assert.False("Report.docx.bak".IsLike("*.docx"));
            Assert.True("a.b".IsLike("a?b"));
            Assert.True("<translate>x</translate>".IsXml());
            Assert.False("no <xml".IsXml());
            Assert.Equal(1031, "1031".ToIntegerFallbackZero());
            Assert.Equal(0, "de".ToIntegerFallbackZero());
            // The enum name is matched without regard to case, and a name that does not exist
            // gives the default.
            Assert.Equal(DayOfWeek.Friday, "friday".ToEnum(DayOfWeek.Monday));
            Assert.Equal(DayOfWeek.Monday, "nothing".ToEnum(DayOfWeek.Monday));
        }

        [Fact]
        public void ArgumentsAreSplitOutsideQuotesAndBrackets()
        {
            // Commas inside quotes or parentheses do not split. The space after each separating
            // comma is dropped.
            var arguments = new ArgumentSplitter().Split("'foo', \"a,b\", foo(bar,bla), foo()");

            Assert.Equal(new[] { "'foo'", "\"a,b\"", "foo(bar,bla)", "foo()" }, arguments);
            // The apostrophe inside a double-quoted argument does not open a quote of its own.
            Assert.Equal(new[] { "\"it's\"", "'b'" }, new ArgumentSplitter().Split("\"it's\", 'b'"));
        }

        [Fact]
        public void PivotTurnsNameValueRowsIntoColumnsPerKey()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Language", typeof(string));
            table.Columns.Add("Text", typeof(string));
            table.Rows.Add("Hello", "de", "Hallo");
            table.Rows.Add("Hello", "fr", "Bonjour");
            table.Rows.Add("Bye", "de", "Tschüss");

            // Id is the row key, Language gives the column names and Text the values. Hello
            // becomes one row with de Hallo and fr Bonjour, and Bye becomes a second row with de
            // Tschüss. Rows follow the order in which keys first appear.
            var pivot = new PivotHelper().Pivot(table.CreateDataReader(), "Id", "Language", "Text");

            Assert.Equal(2, pivot.Rows.Count);
            Assert.Equal("Bonjour", pivot.Rows[0]["fr"]);
            Assert.Equal("Tschüss", pivot.Rows[1]["de"]);
            // A key with no value for a column gets DBNull there, not an empty string.
            Assert.Equal(DBNull.Value, pivot.Rows[1]["fr"]);
            // The cloned table has the columns but no rows, so the pivot is empty.
            Assert.Empty(new PivotHelper().Pivot(table.Clone().CreateDataReader(), "Id", "Language", "Text").Rows);
        }

        [Fact]
        public void EncryptedTextDecryptsToTheSameText()
        {
            // The text includes non-ASCII letters and a space, so the round trip must keep them
            // intact.
            var cipherText = Encrypt.EncryptData("päss wörd");

            Assert.NotEqual("päss wörd", cipherText);
            Assert.Equal("päss wörd", Encrypt.DecryptData(cipherText));
        }
    }
}
