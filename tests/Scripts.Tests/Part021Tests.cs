/*
 * Runs server-side scripts and checks what they produce: alarm events, bound values, native calls
 * logged to a file, and values in an object tree. EventsOf keeps only the events raised for the
 * run's client, each one joined as source|text|code. Every value the script reacts to gets a
 * "start:" step before it changes. When a run is built by hand, those steps come before Load. The
 * timed tests rely on "wait:" steps or Thread.Sleep, and the native tests on environment variables
 * that are reset in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Krug.Host;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Xunit;

namespace Scripts.Tests
{
    // Part 021: server-side scripts on a ScriptDescriptor.
    public class Part021Tests
    {
        static string[] EventsOf(ScriptRun run)
        {
            // Filtering by client drops events that other runs left in the shared
            // AlarmServiceHelper.Events.
            return AlarmServiceHelper.Events.Where(e => e.Client == run.Client).Select(e => e.Source + "|" + e.Text + "|" + e.Code).ToArray();
        }

        // A change of the started flag forwards an alarm event with the name's value.
        [Fact]
        public void AlarmForwardingSendsTheIntCodeOfTheFlagState()
        {
            const string Value = "3bb7c769-ba96-47dc-a29c-5c92fb567a72";
            // The name value is set before the flag changes, so both events carry "Pump1" as their
            // source.
            var events = EventsOf(ScriptRun.Run("Krug0441af3b6db641ae85a40906f6dc06fd",
                "b09afdb0-7b2a-4d20-b4a6-f79c20ec02e0=Pump1", "start:" + Value, Value + "=true", Value + "=false"));
            // Setting true gives code 45 and setting false gives 46; the text field is empty.
            Assert.Equal(new[] { "Pump1||45", "Pump1||46" }, events);
        }

        [Fact]
        public void AlarmForwardingSendsTheEnumCodeOfTheFlagState()
        {
            const string Value = "bf0c963d-0007-436c-8df2-9fd6351d6cfa";
            var events = EventsOf(ScriptRun.Run("Galtario",
                "65e6f543-a332-4abb-8304-a9bcb30183f3=Pump2", "start:" + Value, Value + "=true", Value + "=false"));
            // Here the code is the name of an enum member (Start or Stop), not a number.
            Assert.Equal(new[] { "Pump2||Start", "Pump2||Stop" }, events);
        }

        // The gates follow their inputs.
        [Fact]
        public void OrGateFollowsEitherInput()
        {
            const string A = "76f6e423-f89b-48ca-9044-110bf89de686", B = "76cf510b-a0a2-4c3f-b9e9-69c9ee4d4a77";
            var run = ScriptRun.Create("Belvitix");
            // Both inputs get their start steps before Load, as the hand-built runs require.
            run.Step("start:" + A); run.Step("start:" + B);
            run.Load();
            // Only input B changes, and A is never set; the output follows B alone, true and then
            // false.
            run.Step(B + "=true");
            Assert.True(GasDrillTests.Value(run, "831331cb-ea53-4d89-b97e-bb1706a4d085").AsBoolean);
            run.Step(B + "=false");
            Assert.False(GasDrillTests.Value(run, "831331cb-ea53-4d89-b97e-bb1706a4d085").AsBoolean);
            run.Stop();
        }

        [Fact]
        public void NorGateIsTrueOnlyWhileEveryInputIsFalse()
        {
            const string First = "5eb3d23e-f2c8-4e2c-af43-91c67698f8ed", Last = "f7379454-843f-431c-9ace-8302bd6e418e";
            var run = ScriptRun.Create("Peltafen");
            run.Step("start:" + First); run.Step("start:" + Last);
            run.Load();
            // While Last is true the output is false; once every input is false again, the output
            // goes back to true.
            run.Step(Last + "=true");
            Assert.False(GasDrillTests.Value(run, "bdbfa97a-ea62-431e-8af4-8d7cd961a3b8").AsBoolean);
            run.Step(Last + "=false");
            Assert.True(GasDrillTests.Value(run, "bdbfa97a-ea62-431e-8af4-8d7cd961a3b8").AsBoolean);
            run.Stop();
        }

        // The trigger clears Value1..Value9.
        [Fact]
        public void TriggerClearsEveryFlag()
        {
            // The nine flags are all set true before load, so the assertion can only pass if the
            // trigger cleared each one of them.
            string[] flags = { "75d772cf-995d-479b-87f1-02054d2563d6", "dbdfb46d-c31d-4d07-b661-58297cd4effb", "478f72ec-87d7-49c6-9409-71cd6d5ad10f",
                "a5f0bdc9-54c4-4686-aee9-95c723d32aec", "a5ae0f01-58a2-44e4-8999-eadfc283708c", "e2a5d463-00bd-4fa0-9d5a-e439b98f21b6",
                "f22f2037-f370-48e1-9007-9eba910c584e", "94a3cdfa-40ee-434a-a885-895263dececd", "ffdad569-a794-4051-97d8-80bff3a629d3" };
            const string Trigger = "a85cd593-32cb-43da-a702-94dde38da74c";
            // The flag steps and the trigger steps are joined into one array, so they run in this
            // order.
            var run = ScriptRun.Run("Krugbb2c6fb00b944db48d53e58ef3956cce",
                flags.Select(f => f + "=true").Concat(new[] { "load", "start:" + Trigger, Trigger + "=true" }).ToArray());
            Assert.All(flags, f => Assert.False(GasDrillTests.Value(run, f).AsBoolean));
        }

        // One step of 1 toward the target about a second after a change.
        [Fact]
        public void RampStepsTheCurrentValueTowardTheTarget()
        {
            const string Target = "c6328afd-1c50-4216-9538-64663110988f", Current = "cb7a0a13-88eb-45a2-8c85-e61fdb593dc6";
            // Current starts at 0 and the target is 3; after about 1.4 s there has been one step
            // of 1, so Current is 1.
            var run = ScriptRun.Run("Gartera", "start:" + Target, Current + "=0", Target + "=3", "wait:1.4");
            Assert.Equal(1f, GasDrillTests.Value(run, Current).AsSingle);
        }

        // A step never passes the target: 2 toward 2.5 ends at 2.5, not at 3 and back to 2.
        [Fact]
        public void RampStopsAtATargetLessThanOneStepAway()
        {
            const string Target = "c6328afd-1c50-4216-9538-64663110988f", Current = "cb7a0a13-88eb-45a2-8c85-e61fdb593dc6";
            // Current 2 toward target 2.5: the step stops at 2.5 instead of going to 3.
            var run = ScriptRun.Run("Gartera", "start:" + Target, Current + "=2", Target + "=2.5", "wait:1.4");
            Assert.Equal(2.5f, GasDrillTests.Value(run, Current).AsSingle);
        }

        // Pik.wav about once a second while the flag is true, none after it falls.
        [Fact]
        public void AudibleAlarmPlaysWhileTheFlagIsTrue()
        {
            const string Value = "4034feb0b36f4f00be9bed889c234786";
            string log = Path.GetTempFileName();
            // The native log variable sends each native call to the temp file as one line, and the
            // shared-items variable sets the folder that the sound path is built from.
            Environment.SetEnvironmentVariable("KRUG_NATIVE_LOG", log);
            Environment.SetEnvironmentVariable("KRUG_SHARED_ITEMS", "/shared");
            try
            {
                var run = ScriptRun.Create("Welbevex");
                run.Step("start:" + Value);
                run.Load();
                run.Step(Value + "=true");
                // About 2.4 s with the flag true gives two plays at roughly one a second.
                Thread.Sleep(2400);
                run.Step(Value + "=false");
                // The line count is taken right after the flag falls and compared after the 1.5 s
                // wait, so a play in that window would make the two checks differ.
                int played = File.ReadAllLines(log).Length;
                Thread.Sleep(1500);
                run.Stop();
                Assert.Equal(2, played);
                Assert.Equal(Enumerable.Repeat("native winmm PlaySound \"/shared/Pik.wav\" flags=0x20001", 2), File.ReadAllLines(log));
            }
            finally
            {
                // Both variables are cleared and the file deleted even if an assertion fails, so
                // later tests do not write to this log.
                Environment.SetEnvironmentVariable("KRUG_NATIVE_LOG", null);
                Environment.SetEnvironmentVariable("KRUG_SHARED_ITEMS", null);
                File.Delete(log);
            }
        }

        // The lift-fault simulator clears its tags after 3 s, then sets one random child tag.
        [Fact]
        public void LiftFaultSimulatorClearsThenSetsOneTag()
        {
            const string Floors = "Жилой дом 10 этажей.Этажи";
            // The node and owner steps build the tree paths the simulator needs before it runs;
            // the 13.5 s wait covers the clear after 3 s and the later random set.
            var run = ScriptRun.Run("Krug9006bd874cb4408885f266e779c016b2",
                "node:" + Floors + ".Лифт1.BTH", "node:" + Floors + ".Лифт2.BTK", "owner:" + Floors + ".Лифт1", "wait:13.5");
            var owner = run.Tree.GetNodeByFullPath(Floors + ".Лифт1").DataAccess.Values;
            var bth = run.Tree.GetNodeByFullPath(Floors + ".Лифт1.BTH").DataAccess.Values;
            var btk = run.Tree.GetNodeByFullPath(Floors + ".Лифт2.BTK").DataAccess.Values;
            // The owner's value must have been cleared.
            Assert.False(owner["ПД1.Value"].AsBoolean);
            // Exactly one of the two child tags is true, whichever one the simulator picked.
            Assert.Equal(1, new[] { bth["BTH.Value"], btk["BTK.Value"] }.Count(v => v.AsBoolean));
            // Both child tags must also have been printed as False, which shows that the clear
            // happened before one of them was set.
            Assert.Contains(HostOutput.Lines, l => l == "tree " + Floors + ".Лифт2.BTK BTK.Value = False");
            Assert.Contains(HostOutput.Lines, l => l == "tree " + Floors + ".Лифт1.BTH BTH.Value = False");
        }
    }
}
