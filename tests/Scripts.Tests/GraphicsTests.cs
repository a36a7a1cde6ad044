/*
 * Checks how transformations map a bound value onto one property of the client element:
 * visibility, line, text and fill colour, text, height and fill level. Most tests build the run
 * with Loaded, then alternate a value step with a fire step and read the client's property after
 * each one. Those tests call Stop themselves. The rest pass every step to ScriptRun.Run in a
 * single call. Colours come from a palette, given to Loaded as a "palette:" step, or are set
 * directly by the script.
 */
using System;
using System.Drawing;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Host;
using Krug.Tools;
using Xunit;

namespace Scripts.Tests
{
    // Scripts on graphic elements: the host sets a bound value and raises the element's transformation.
    public class GraphicsTests
    {
        /// <summary>
        /// Steps passed here run before Load, so a palette or other setup is in place when the
        /// script loads. The run comes back loaded but not stopped, so the caller must call Stop.
        /// </summary>
        static ScriptRun Loaded(string key, params string[] preLoad)
        {
            var run = ScriptRun.Create(key);
            foreach (var step in preLoad) run.Step(step);
            run.Load();
            return run;
        }

        /// <summary>
        /// Casting through object lets T be any element type at compile time; if the client is not
        /// a T, the cast throws InvalidCastException when the test runs.
        /// </summary>
        static T Client<T>(ScriptRun run) { return (T)(object)run.Client; }

        // A bool through a 2-row table.
        [Fact]
        public void VisibilityFollowsABool()
        {
            const string Value = "1e5244b9-7984-4d08-869b-5e5796312805";
            var run = Loaded("Belmetia");
            // The transformation reads the value only when it is fired, so every value step is
            // followed by a fire step before the assertion.
            run.Step(Value + "=false"); run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Hidden, Client<Primitive>(run).Visibility);
            run.Step(Value + "=true"); run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Visible, Client<Primitive>(run).Visibility);
            run.Stop();
        }

        /// <summary>
        /// The same bool as above, but the table runs the other way: true hides the element and
        /// false shows it.
        /// </summary>
        [Fact]
        public void InvertedTableHidesOnTrue()
        {
            const string Value = "8a570020-2a05-499a-911f-67f8393b9aa6";
            var run = Loaded("Krug09627b7eff4545adbb79b1628e8399e7");
            run.Step(Value + "=true"); run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Hidden, Client<Primitive>(run).Visibility);
            run.Step(Value + "=false"); run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Visible, Client<Primitive>(run).Visibility);
            run.Stop();
        }

        // A byte through a 3-row table; no matching row keeps the state, a byte matches int keys.
        [Fact]
        public void ThreeStatesAndNoMatchKeepsTheState()
        {
            const string Value = "86db5fa0-6c0d-45d6-a298-119b85f5c37e";
            var run = Loaded("Krug278e94bd927e48649dfe82d860ae7516");
            // The value 2 matches a row and sets the visibility to state 2.
            run.Step(Value + "=2"); run.Step("fire:Transformation_Visibility");
            Assert.Equal((VisibilityX)2, Client<Primitive>(run).Visibility);
            // No row has the key 7, so the visibility keeps state 2 from the previous step.
            run.Step(Value + "=7"); run.Step("fire:Transformation_Visibility");
            Assert.Equal((VisibilityX)2, Client<Primitive>(run).Visibility);
            // Writing a byte 0 directly, instead of through a text step, shows that a byte value
            // still matches the table's int key 0 and gives Hidden.
            run.Arguments.GetBoundValue(new Guid(Value)).SetValue(new AttributeValue((byte)0));
            run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Hidden, Client<Primitive>(run).Visibility);
            run.Stop();
        }

        /// <summary>
        /// No value is set at all, so firing must leave the Hidden state that the test set by hand.
        /// </summary>
        [Fact]
        public void UnboundValueKeepsTheState()
        {
            var run = Loaded("Krug278e94bd927e48649dfe82d860ae7516");
            Client<Primitive>(run).Visibility = VisibilityX.Hidden;
            run.Step("fire:Transformation_Visibility");
            Assert.Equal(VisibilityX.Hidden, Client<Primitive>(run).Visibility);
            run.Stop();
        }

        // The colour of the matched row comes from the algorithm's palette.
        [Fact]
        public void LineColorIsThePaletteEntryOfTheMatchedRow()
        {
            const string Value = "d87008cf-0bf6-45db-948c-dd058736345e";
            // With the palette Gray,Red, true ends on Red and false on Gray, so each matched row
            // picks its own entry from the palette.
            var run = Loaded("Krug54e5ee70699e47dfb663833b828423d7", "palette:77eaadf1-30a1-41a0-9d5b-4b025f97d915=Gray,Red");
            run.Step(Value + "=true"); run.Step("fire:Transformation_LineColor");
            Assert.Equal(Color.Red, Client<Figure>(run).LineColor);
            run.Step(Value + "=false"); run.Step("fire:Transformation_LineColor");
            Assert.Equal(Color.Gray, Client<Figure>(run).LineColor);
            run.Stop();
        }

        [Fact]
        public void TextColorIsThePaletteEntryOfTheMatchedRow()
        {
            // In the palette Black,Lime,Red, the value 2 gives Red, the third entry.
            var run = Loaded("Krugb080d47fb20644fcb6970a6da4ebc09b", "palette:a0846b09-c1cd-4406-960e-0ba6255d1418=Black,Lime,Red");
            run.Step("bf2da6cf-cdab-4e94-94e4-8aea2abed6df=2"); run.Step("fire:Transformation_TextColor");
            Assert.Equal(Color.Red, Client<RtfText>(run).TextColor);
            run.Stop();
        }

        // A solid brush of the palette entry.
        [Fact]
        public void FillBrushIsASolidBrushOfThePaletteEntry()
        {
            const string Value = "7ddb767d-fb69-4cdf-8b2f-58142ce49b3f";
            // In the palette Red,Lime, false gives Lime; the assertion reads the Color of the
            // solid brush.
            var run = Loaded("Krug6f8cb879dc2f4c47baa4e884007ebee0", "palette:ccdd252e-8fa7-4b4d-8060-72506c22ecf7=Red,Lime");
            run.Step(Value + "=false"); run.Step("fire:Transformation_FillBrush");
            Assert.Equal(Color.Lime, Client<ClosedFigure>(run).FillBrush.Color);
            run.Stop();
        }

        // Red/blue set on the element.
        [Fact]
        public void OutlineIsRedWhenTrueAndBlueWhenFalse()
        {
            // Unlike the palette tests, no palette step is given here; the colours are set on the
            // element directly.
            const string Value = "32bb5b8e-eb98-44b4-89ca-b34aae235894";
            var run = Loaded("Evrevex");
            run.Step(Value + "=true"); run.Step("fire:Transformation_LineColor");
            Assert.Equal(Color.Red, Client<Figure>(run).LineColor);
            run.Step(Value + "=false"); run.Step("fire:Transformation_LineColor");
            Assert.Equal(Color.Blue, Client<Figure>(run).LineColor);
            run.Stop();
        }

        // Red/blue written to the LineColor argument.
        [Fact]
        public void RedOrBlueIsWrittenToTheLineColorArgument()
        {
            // The colour goes into a bound argument rather than onto the element, so the check
            // reads the argument's value as an object and compares it with Color.Red.
            var run = ScriptRun.Run("Krug02fc9094811b4fe0a7e51f837adb93b8", "315cfda1-e5f7-4552-8238-97eb51e542ba=true", "fire:Transformation_LineColor");
            Assert.Equal(Color.Red, GasDrillTests.Value(run, "d11220f6-06d6-4071-b2e9-d2cf5c673bbf").AsObject);
        }

        // With no rows, the text shows the value.
        [Fact]
        public void TextShowsTheValue()
        {
            // With no rows, the text is the bool's string form, "True".
            var run = ScriptRun.Run("Norsazo", "05D090A0-47EB-4CED-A3A0-5E7C76DEF174=true", "fire:Transformation_Text");
            Assert.Equal("True", Client<RtfText>(run).Text);
        }

        // Analog table, interpolated between its points.
        [Fact]
        public void BarHeightIsInterpolated()
        {
            // The value 5.5 lies between the table's points, and the height 308 is the result
            // interpolated between them.
            var run = ScriptRun.Run("Krug68cb915de90e401788315f920ae495e4", "e1f93a26-7777-4a53-b687-9445c71e195c=5.5", "fire:Transformation_Height");
            Assert.Equal(308f, Client<Krug.GraphicEngine.Primitives.Rectangle>(run).Height);
        }

        // Analog table onto the fill level, clamped at its end points.
        [Fact]
        public void FillLevelIsClampedAtTheEndPoints()
        {
            // The first value of 50 maps to a level of 50; 255 lies past the table's last point
            // and is clamped to 100.
            const string Value = "d26572c8-cc2c-455d-a048-ac32a35227d1";
            var run = Loaded("Ixvatra");
            run.Step(Value + "=50"); run.Step("fire:Transformation_FillDirectionInfoY");
            Assert.Equal(50f, Client<ClosedFigure>(run).FillDirectionInfoY.Level);
            run.Step(Value + "=255"); run.Step("fire:Transformation_FillDirectionInfoY");
            Assert.Equal(100f, Client<ClosedFigure>(run).FillDirectionInfoY.Level);
            run.Stop();
        }
    }
}
