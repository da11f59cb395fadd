/*
 * Checks that the invariant culture gives the English texts of two keys of the Language resources.
 */
using System.Globalization;
using Xunit;

namespace AccuPocket.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void KeyGivesItsEnglishText()
        {
            AccuPocket.Language.Language.Culture = CultureInfo.InvariantCulture;
            Assert.Equal("Connect", AccuPocket.Language.Language.Button_Connect);
            Assert.Equal("Input on torch: Guntrigger (T-bus, that also reflects parameter switch function)", AccuPocket.Language.Language.ToolTip_TorchButtons_Guntrigger2_tbus);
        }
    }
}
