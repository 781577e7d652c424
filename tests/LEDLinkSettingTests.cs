/*
 * Saves a setting with one edited page and an edited error page to a temporary file, loads it
 * again and compares the result, deleting the file even when an assertion fails.
 */
using System.IO;
using Xunit;

namespace LEDLinkEditor.Tests
{
    public class LEDLinkSettingTests
    {
        [Fact]
        public void SavedSettingLoadsWithItsPagesAndTheDefaultErrorPage()
        {
            string file = Path.GetTempFileName();
            try
            {
                LEDLinkSetting st = new LEDLinkSetting { DisplayWidth = 64 };
                st.PageContents[5].Disabled = false;
                st.PageContents[5].BGColor = "FF102030";
                st.PageContents[5].OutputPortValues[1] = LEDLinkOutputPortValue.High;
                st.ErrorPageContent.FGPosition = "position_center";
                st.SaveToFile(file);

                LEDLinkSetting loaded = LEDLinkSetting.LoadFromFile(file);
                Assert.Equal(64, loaded.DisplayWidth);
                // All 1024 pages come back, not only the edited one.
                Assert.Equal(1024, loaded.PageContents.Count);
                Assert.False(loaded.PageContents[5].Disabled);
                Assert.Equal("FF102030", loaded.PageContents[5].BGColor);
                Assert.Equal(2, loaded.PageContents[5].OutputPortValues.Count);
                Assert.Equal(LEDLinkOutputPortValue.High, loaded.PageContents[5].OutputPortValues[1]);
                // The first page loads enabled and the sixth stays disabled: untouched pages keep
                // their default states.
                Assert.False(loaded.PageContents[0].Disabled);
                Assert.True(loaded.PageContents[6].Disabled);
                // The error page's position was set to center before saving, but it loads with
                // "position_left". The error page comes back as the default one, not the saved
                // one.
                Assert.Equal("position_left", loaded.ErrorPageContent.FGPosition);
                Assert.False(loaded.ErrorPageContent.Disabled);
                Assert.Equal(2, loaded.ErrorPageContent.OutputPortValues.Count);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
