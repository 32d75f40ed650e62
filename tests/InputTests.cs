using Bunit;
using com.evrivo.lib.parametrages.Back.Enum;
using com.evrivo.lib.parametrages.Example;
using com.evrivo.lib.parametrages.Front.Components.Inputs;
using System;
using Xunit;

namespace com.evrivo.lib.parametrages.Tests
{
    /// <summary>
    /// Checks that the factory picks the right component for each column type and that each simple
    /// input writes to the entity. Every test renders against the shared Data, so the assertions
    /// read the record directly rather than the markup; the color and date tests also show that
    /// these inputs write a default on first render.
    /// </summary>
    public class InputTests : ParameterInputTest
    {
        [Fact]
        public void FactoryRendersTheInputOfEachType()
        {
            Assert.Single(RenderInput(EParameterType.TEXT, "Text").FindComponents<ParameterInputText<SampleRecord>>());
            Assert.Single(RenderInput(EParameterType.COLOR, "Color").FindComponents<ParameterInputColor<SampleRecord>>());
            Assert.Single(RenderInput(EParameterType.DATE, "Date").FindComponents<ParameterInputDate<SampleRecord>>());
            Assert.Single(RenderInput(EParameterType.BOOL, "Active").FindComponents<ParameterInputCheckBox<SampleRecord>>());
            Assert.Single(RenderInput(EParameterType.DOCUMENT, "Document").FindComponents<ParameterInputDoc<SampleRecord>>());
            Assert.Single(RenderInput(EParameterType.ENTITY, "Category").FindComponents<ParameterInputEntity<SampleRecord>>());
            // A value outside the enum has no matching input, and rendering it throws.
            Assert.ThrowsAny<Exception>(() => RenderInput((EParameterType)99, "Text"));
        }

        [Fact]
        public void TextWritesWhatIsTyped()
        {
            var cut = RenderInput(EParameterType.TEXT, "Text");
            cut.Find("input").Input("Bonjour");
            cut.Find("input").KeyUp("r");
            Assert.Equal("Bonjour", Data.Entity.Text);
        }

        [Fact]
        public void ColorWritesWhiteAtOnceThenTheChosenColor()
        {
            var cut = RenderInput(EParameterType.COLOR, "Color");
            // White is written as soon as the input renders, with no user action.
            Assert.Equal("rgb(255,255,255)", Data.Entity.Color);
            cut.Find("input[aria-label=Hex]").Input("#FF0000");
            // A chosen color is formatted with spaces after the commas, unlike the initial white,
            // so each string is matched exactly.
            Assert.Equal("rgb(255, 0, 0)", Data.Entity.Color);
        }

        [Fact]
        public void DateWritesNowWhenEmpty()
        {
            RenderInput(EParameterType.DATE, "Date");
            // An empty date becomes the current time at render; the one-minute window absorbs the
            // test's own run time.
            Assert.InRange(Data.Entity.Date.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void DateKeepsAStoredDateAndShowsIt()
        {
            Data.Entity.Date = new DateTime(2024, 12, 25);
            var cut = RenderInput(EParameterType.DATE, "Date");
            Assert.Equal(new DateTime(2024, 12, 25), Data.Entity.Date);
            // The stored date is left as is and shown in day/month/year order.
            Assert.Equal("25/12/2024", cut.Find("input").GetAttribute("value"));
        }

        [Fact]
        public void CheckBoxWritesTrueThenFalse()
        {
            var cut = RenderInput(EParameterType.BOOL, "Active");
            // Each click toggles the flag, starting from false.
            cut.Find(".rz-chkbox-box").Click();
            Assert.True(Data.Entity.Active);
            cut.Find(".rz-chkbox-box").Click();
            Assert.False(Data.Entity.Active);
        }
    }
}
