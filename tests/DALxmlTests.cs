/*
 * Checks the spacing store in DALxml, which getXML reads and setXML writes by ID and field name.
 */
using SelreTor.DAL;
using Xunit;

namespace SelreTor.Tests
{
    public class DALxmlTests
    {
        private readonly DALxml xml = new DALxml();

        [Fact]
        public void SetXML_SavesASpacingThatGetXMLReads()
        {
            // The old value is saved and written back in finally, so the shared file is left as it
            // was found.
            string before = xml.getXML("1", "LineSpacing");
            try
            {
                xml.setXML("1", "LineSpacing", "7");
                Assert.Equal("7", xml.getXML("1", "LineSpacing"));
                Assert.NotEqual("", xml.getXML("1", "CharSpacing"));
            }
            finally
            {
                xml.setXML("1", "LineSpacing", before);
            }
        }

        [Fact]
        public void GetXML_AMissingIdOrField_ReadsEmpty_AndSetXMLAddsNoField()
        {
            // setXML on a field or an ID missing from the file adds nothing that getXML can read,
            // so both read empty.
            xml.setXML("1", "NoSuchField", "5");
            xml.setXML("2", "LineSpacing", "5");
            Assert.Equal("", xml.getXML("1", "NoSuchField"));
            Assert.Equal("", xml.getXML("2", "LineSpacing"));
        }
    }
}
