using System.Linq;
using Krug.Host;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Xunit;

namespace Scripts.Tests
{
    // Part 001, the gas fire-extinguishing drill.
    public class GasDrillTests
    {
        const string Start = "16981709-3012-41aa-b7fc-695e763464f9";

        [Fact]
        public void DetectionRunSendsItsEventsInOrderAndCountsOneRun()
        {
            var run = ScriptRun.Run("Krug558508162c644406a35453ea1d919d4f",
                "start:" + Start, "fd563673-1e52-4c3c-92e2-87c17e805723=1", Start + "=true", "wait:11.5");

            var events = AlarmServiceHelper.Events.Where(e => e.Client == run.Client).Select(e => e.Code + " " + e.Priority + " " + e.Text);
            Assert.Equal(new[] {
                "3 500 Сработал BGB1", "4 700 Включено табло BIAL1.3", "2 200 BGB1 в норме",
                "4 700 BGS1 ВКЛ", "3 500 Табло BIAL1.3 отключено" }, events);
            Assert.Equal(1L, Value(run, "35d38c30-3ccc-4c8b-8bf7-6151fcce9cf8").AsInt64); // FIER
            Assert.False(Value(run, "1f3778b6-25cf-40c2-bd1f-35d4d1866807").AsBoolean); // BIAL
        }

        // BIALS left on by a drill that was stopped is cleared by the next load, like every other output.
        [Fact]
        public void LoadClearsTheWarningLeftOnByAStoppedDrill()
        {
            const string BIALS = "b342812f-2736-4de1-af01-58377383f012";
            var run = ScriptRun.Run("Krug558508162c644406a35453ea1d919d4f", BIALS + "=true", "load");
            Assert.False(Value(run, BIALS).AsBoolean);
        }

        // Start falling back during a drill is a change too, but it starts no second drill beside the first.
        [Fact]
        public void DrillRunsOnceWhenStartFallsDuringIt()
        {
            var run = ScriptRun.Run("Krug558508162c644406a35453ea1d919d4f",
                "start:" + Start, "fd563673-1e52-4c3c-92e2-87c17e805723=1", Start + "=true", "wait:0.5", Start + "=false", "wait:2.2");

            Assert.Single(AlarmServiceHelper.Events, e => e.Client == run.Client);
        }

        internal static Krug.Tools.AttributeValue Value(ScriptRun run, string guid)
        {
            return run.Arguments.GetBoundValue(new System.Guid(guid)).GetValue();
        }
    }
}
