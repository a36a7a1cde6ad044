using System;
using System.IO;
using System.Linq;
using Krug.Host;
using Krug.InterfaceProvider;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Xunit;

namespace Scripts.Tests
{
    // Part 004, the fire-pump drill, the drainage pump, the random drill driver and the main-window flash.
    public class Part004Tests
    {
        [Fact]
        public void FirePumpDrillRaisesFireThenFlowAndSendsTheFloorEvent()
        {
            const string Start = "16981709-3012-41aa-b7fc-695e763464f9";
            HostOutput.Clear();
            var run = ScriptRun.Run("Quadedex", "start:" + Start, "fd563673-1e52-4c3c-92e2-87c17e805723=1", Start + "=true", "wait:5.5");

            var events = AlarmServiceHelper.Events.Where(e => e.Client == run.Client).Select(e => e.Code + " " + e.Priority + " " + e.Text);
            Assert.Equal(new[] { "2 1000 Возгорание на этаже № -1 (подвал)" }, events);
            // FIRE at ~1 s, SP at ~4 s, HF at ~5 s; the valves (YV1) open only at ~8 s.
            Assert.Equal(new[] { "write FIRE = True (Boolean)", "write SP = True (Boolean)", "write HF = True (Boolean)" },
                HostOutput.Lines.Where(l => new[] { "FIRE", "SP", "HF", "YV1" }.Any(n => l == "write " + n + " = True (Boolean)")));
        }

        // Start falling back during a drill is a change too, but it starts no second drill beside the first.
        [Fact]
        public void FirePumpDrillRunsOnceWhenStartFallsDuringIt()
        {
            const string Start = "16981709-3012-41aa-b7fc-695e763464f9";
            var run = ScriptRun.Run("Quadedex", "start:" + Start, "fd563673-1e52-4c3c-92e2-87c17e805723=1", Start + "=true", "wait:0.5", Start + "=false", "wait:5.5");

            Assert.Single(AlarmServiceHelper.Events, e => e.Client == run.Client);
        }

        [Fact]
        public void DrainagePumpSwitchesOnAbove60AndOffBelow30()
        {
            const string H = "d4e01800-e435-4ff4-b694-33d3832505fe";
            // The level loop writes H on its first pass, so H is set once that pass is over.
            var run = ScriptRun.Run("Zalvavik", "load", "wait:0.4", H + "=60", "wait:1.6", H + "=31", "wait:1.5");

            var pump = AlarmServiceHelper.Events.Where(e => e.Client == run.Client).Select(e => e.Code + " " + e.Priority + " " + e.Text)
                .Where(e => e.Contains("Дренажный насос")).SkipWhile(e => e.EndsWith("выключен"));
            Assert.Equal(new[] { "4 500 Дренажный насос включен", "4 500 Дренажный насос выключен" }, pump);
        }

        [Fact]
        public void DrillDriverFlipsOneStartAfterThreeSecondsAndSetsLevelToItsNumber()
        {
            var run = ScriptRun.Run("Krugd520215f0d524a62838a7513121ed18a", "wait:3.3");

            var flipped = run.Arguments.BoundValues.Where(v => v.Name.StartsWith("Start") && v.GetValue().AsBoolean).Select(v => v.Name);
            Assert.Equal(new[] { "Start" + GasDrillTests.Value(run, "77d4254e-ed03-4a3c-9544-6b8081ce1b69").AsInt32 }, flipped);
        }

        // A change of FlashProp flashes the main frame three times through its message loop.
        [Fact]
        public void FlashPropChangeFlashesTheMainFrameThreeTimes()
        {
            const string FlashProp = "234dadc9-df6c-4168-9cc2-8b6d69d280d7";
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("KRUG_NATIVE_LOG", log);
            try
            {
                ScriptRun.Run("Brimevik", "start:" + FlashProp, FlashProp + "=true", "wait:1.2");

                string frame = "hwnd=0x" + Shell.Instance.MainFrame.Handle.ToString("x");
                Assert.Equal(new[] { "1", "0", "1" }.Select(invert => "native user32 FlashWindow " + frame + " invert=" + invert), File.ReadAllLines(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("KRUG_NATIVE_LOG", null);
                File.Delete(log);
            }
        }
    }
}
