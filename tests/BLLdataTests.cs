/*
 * Checks the settings store behind BLLdata. SetConfig writes a value that GetConfig reads back,
 * and a second write to a key replaces the first. A key never set reads as an empty string, and
 * SetConfigDefauld puts back the default values.
 */
using SelreTor.BLL;
using Xunit;

// The settings and the data files are shared by the tests, so none run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelreTor.Tests
{
    public class BLLdataTests
    {
        private readonly BLLdata data = new BLLdata();

        [Fact]
        public void SetConfig_SavesAValueThatGetConfigReads_AndAMissingKeyReadsEmpty()
        {
            data.SetConfig("testKey", "first");
            Assert.Equal("first", data.GetConfig("testKey"));
            Assert.Equal("", data.GetConfig("keyNeverSet"));
        }

        [Fact]
        public void SetConfig_OnAnExistingKey_ReplacesItsValue()
        {
            data.SetConfig("testReplaced", "old");
            data.SetConfig("testReplaced", "new");
            Assert.Equal("new", data.GetConfig("testReplaced"));
        }

        [Fact]
        public void SetConfigDefauld_RestoresTheDefaultSettings()
        {
            // Non-default values are written first, so the asserts below can pass only if
            // SetConfigDefauld overwrote them.
            data.SetConfig("myDBTable", "otherWords");
            data.SetConfig("talker", "2");
            data.SetConfigDefauld();
            Assert.Equal("allWords", data.GetConfig("myDBTable"));
            Assert.Equal("Arial,12pt,style=Bold", data.GetConfig("WordFontStyle"));
            Assert.Equal("-1", data.GetConfig("talker"));
        }
    }
}
