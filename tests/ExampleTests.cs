/*
 * Renders the example Sample page as a whole and checks the JSON it displays after one text entry
 * and one category choice. Color and date are never touched, so the asserted white and today's
 * date come from those inputs' own defaults.
 */
using Bunit;
using com.evrivo.lib.parametrages.Example.Components;
using System;
using Xunit;

namespace com.evrivo.lib.parametrages.Tests
{
    public class ExampleTests : ParameterInputTest
    {
        [Fact]
        public void SamplePageShowsWhatItsInputsWrote()
        {
            var cut = Render<Sample>();
            cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll("li.rz-dropdown-item").Count));
            cut.Find("input.input").Input("Bonjour");
            cut.Find("input.input").KeyUp("r");
            cut.Find("li[aria-label=Service]").Click();
            cut.Find("#show").Click();

            var json = cut.Find("pre").TextContent;
            Assert.Contains("\"Text\": \"Bonjour\"", json);
            Assert.Contains("\"Color\": \"rgb(255,255,255)\"", json);
            Assert.Contains($"\"Date\": \"{DateTime.Now:yyyy-MM-dd}", json);
            Assert.Contains("\"Category\": \"SRV\"", json);
        }
    }
}
