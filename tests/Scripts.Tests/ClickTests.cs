/*
 * Drives scripts through ScriptRun with text steps, then checks either the lines the host prints
 * or the state left on the client and its bound values. Value steps ("guid=value") and fire steps
 * ("fire:Name") run in the order given, so a value is in place before the reaction or
 * transformation that reads it. Printed empties the static HostOutput before each run, so the
 * returned lines belong to that run alone. The test assembly turns off parallel runs, so no other
 * test writes to HostOutput in the meantime.
 */
using System.Drawing;
using System.Linq;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Host;
using Xunit;

namespace Scripts.Tests
{
    // Parts 002, 007 and 011: clicks on elements (Reaction*.ReactionStart) and the requests they make of the host.
    public class ClickTests
    {
        /// <summary>
        /// Clears, runs and returns in that order: without the Clear, lines left by an earlier test
        /// would still be in Lines and could satisfy a Contains check.
        /// </summary>
        static string[] Printed(string key, params string[] steps)
        {
            HostOutput.Clear();
            ScriptRun.Run(key, steps);
            return HostOutput.Lines;
        }

        // A float shown as the text.
        [Fact]
        public void TextShowsAFloatValue()
        {
            // Assert.Contains with a string and a string array checks that one whole line equals
            // the expected text, not that some line contains it as a substring.
            Assert.Contains("set Text = 12.5", Printed("Zenlero", "f1758615-3952-4c44-a198-825316277657=12.5", "fire:Transformation_Text"));
        }

        // A click asks for a numeric input field on the element.
        [Fact]
        public void ClickAsksForTheInputField()
        {
            // The expected line names the element type (RtfText) and the field id, so both must
            // match what the host prints.
            Assert.Contains("open input field 4df4c72b-e218-4328-b57c-3c46cdc7aaa1 on RtfText",
                Printed("Zenlero", "fire:Reaction7c645cf412fd43e4aa8d3c9e60083ab4"));
        }

        // A click opens the floor's screen.
        [Fact]
        public void ClickOpensTheSixthFloor()
        {
            // This whole line must match exactly, including the object path, the name in brackets,
            // the position 200,200, the size 800x600 and the trailing call mode.
            Assert.Contains("open presentation 1.Жилой дом 10 этажей.Этажи.6 этаж[6 этаж] name=6 этаж object=1.Жилой дом 10 этажей.Этажи.6 этаж at 200,200 size 800x600 (Call)",
                Printed("Krug718ab661359543a4a5a3de884a491fa1", "fire:Reaction7ae43c78235d46f6b99ce7be0950762b"));
        }

        /// <summary>
        /// Each row pairs a script key with the reaction to fire and the floor name its popup
        /// should open; every row is a separate run.
        /// </summary>
        [Theory]
        [InlineData("Krugf7f8977ba54c49a4ab58de5898ec4159", "Renjktvo17ens42w49d86k1nhl993q63j9j7c041", "1 этаж")]
        [InlineData("Krug194af98a3cf043999ebe678ad82bb816", "Reoqyhav79x039009co88t91882s3y0t2s3433kg", "9  этаж")]
        [InlineData("Krug2f5f9a0cfc4b47fa933e746102c9c79a", "Reiemdae675re14hv2e88138534p03y02m00qh33", "10 этаж")]
        [InlineData("Krug52bbba78b54c4eb38f1c60535a8f7602", "Reactione0a0007ce38644c996139f3194d80be4", "1 этаж")]
        [InlineData("Krug06efa5ea95f84efb87987fc17c15aa7c", "Reynyhnyr702h5m91g3z9606q8x27j7k83355d9d", "Подвал")]
        [InlineData("Krugff0aa0a2d72249efbf640e764ae3fc98", "Reaction946b5b59b6d8478389ba003492f9efbc", "2 этаж")]
        [InlineData("Krugdccd120e2c8e430faff143db4a48a279", "Repstuivy1wjr44082791u0owd62il47g3rn2sp9", "3 этаж")]
        [InlineData("Krug5e680b9443c34cc99ddacce9e130b72a", "Reaction2d4fdf30aa3b4d68aaae63b8aefd1762", "4 этаж")]
        [InlineData("Krug73cd801f3d9541229f6a4b4e9417cc5b", "Reactiona8e33fca8373437989cb7ce6617fc782", "5 этаж")]
        [InlineData("Krug899aa790784d4dd788bbf0024299506c", "Renwbwvh4105k3y9773c32z485qlg8w99t2f9nd7", "1")]
        [InlineData("Krugce687d006c984f128833cd29e6a04dff", "Rerxdegv7y8pghk3reqc645ry43yxj31tqbog4r1", "7 этаж")]
        [InlineData("Krugea0ca9fa301743608251a4baa2a177c8", "Reaction12b82845b38f4327a380e9297d9093ca", "8 этаж")]
        public void EveryPopupOpensItsOwnFloor(string key, string reaction, string floor)
        {
            // Keeps only the presentation requests, so other printed lines do not affect the count
            // that follows.
            var opened = Printed(key, "fire:" + reaction).Where(l => l.StartsWith("open presentation ")).ToList();
            // One click must open exactly one screen, not none and not several.
            Assert.Single(opened);
            // The spaces on both sides of the name keep a short name from matching inside a longer
            // one: " name=1 этаж " is not a substring of " name=10 этаж ".
            Assert.Contains(" name=" + floor + " ", opened[0]);
        }

        // A click opens the events journal.
        [Fact]
        public void ClickOpensTheEventsJournal()
        {
            // As above, one printed line must equal this text in full, including the protocol id
            // and the element type.
            Assert.Contains("open events protocol 2b0e77bb-eb53-41e6-bcee-bf79e56b1738 for EventViewer",
                Printed("Krug6c01779a4d024b8f80e1912db98570bd", "fire:Reaction6f71ba2262d04e65afcb9461d3716052"));
        }

        // Command buttons write bound values; the inversion follows the bool table.
        [Fact]
        public void SetAllButtonSetsEveryValueAndSwapsTheInversions()
        {
            // Both reactions fire before the bool is set to false, and only then is the inversion
            // transformation fired, so it reads false.
            var run = ScriptRun.Run("Raldador", "fire:Reaction52d71b39af1249f5b4525a04bb7beabd", "fire:Reaction9c49ab4a93b8435f9992f968d9caa877",
                "84ecd544-04a7-4910-9d4a-8ef4166c9eda=false", "fire:Transformation_IsInversion");
            // Both values are expected to be true after the two button clicks.
            foreach (var value in new[] { "bddaedcb-bbd2-479f-9ad3-9aa224004c24", "10bb516a-f2a1-4dfb-a3b8-a1e7961a0dbe" })
                Assert.True(GasDrillTests.Value(run, value).AsBoolean);
            Assert.True(GasDrillTests.Value(run, "984c8d93-e950-4759-bb53-ad5720a41ca1").AsBoolean);
            Assert.False(GasDrillTests.Value(run, "8a441412-807f-4d6a-8bfe-d20ed868ba3e").AsBoolean);
            // With the bound value false, the bool table gives IsInversion true on the client.
            Assert.True(((VolumeRectangle)run.Client).IsInversion);
        }

        /// <summary>
        /// Both flags are set true before the click, so a false result shows that the reaction
        /// cleared them.
        /// </summary>
        [Fact]
        public void ResetButtonClearsTheFlagsAndSetsValue12()
        {
            var run = ScriptRun.Run("Brilazo", "25f4dd64-8c70-4f44-a4d7-36c038662c3a=true", "0675cd2f-7ee7-42f4-99df-a376211baefb=true",
                "fire:Reaction769d1c300f1a47218e7f165e2bb4a535");
            Assert.False(GasDrillTests.Value(run, "25f4dd64-8c70-4f44-a4d7-36c038662c3a").AsBoolean);
            Assert.False(GasDrillTests.Value(run, "0675cd2f-7ee7-42f4-99df-a376211baefb").AsBoolean);
            Assert.Equal(9f, GasDrillTests.Value(run, "be8f9310-4563-4ca7-8db5-4f9478be23b1").AsSingle);
        }

        // Red/blue outline and visibility on one element.
        [Fact]
        public void OutlineAndVisibilityFollowTheValue()
        {
            // The value is set false before both transformations fire, and each transformation
            // reads it in turn.
            var run = ScriptRun.Run("Krug46c162d3523d418e8ff2ddea098fa33b", "ee13d986-5cd9-4e79-b45d-6633fc5b7b79=false",
                "fire:Transformation_LineColor", "fire:Transformation_Visibility");
            // False gives the blue outline.
            Assert.Equal(Color.Blue, ((Figure)run.Client).LineColor);
            Assert.Equal(VisibilityX.Hidden, ((Primitive)run.Client).Visibility);
        }
    }
}
