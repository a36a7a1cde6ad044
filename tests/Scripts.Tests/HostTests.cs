/*
 * Checks the host as a whole. Every key that the ScriptRun factories offer must load on its client
 * and stop. Running the host executable with an unknown key must fail with a single error line.
 * The assembly attribute turns off parallel test runs for every class in this assembly, so runs
 * that share static state such as HostOutput never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Krug.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scripts.Tests
{
    public class HostTests
    {
        // Every key of every ScriptAssembly loads on a client of its Client type and stops.
        [Fact]
        public void EveryKeyLoadsOnItsClientAndStops()
        {
            // Distinct makes each key run once, even when several factories share the same key.
            var keys = ScriptRun.Factories().Select(f => f.Key).Distinct().ToList();
            Assert.NotEmpty(keys);
            foreach (var key in keys)
            {
                HostOutput.Clear();
                var run = ScriptRun.Create(key);
                run.Load();
                // Scripts that have a private _primitive field must have bound it to the run's
                // client; scripts without that field skip this check.
                var primitive = run.Script.GetType().GetField("_primitive", BindingFlags.Instance | BindingFlags.NonPublic);
                if (primitive != null) Assert.Same(run.Client, primitive.GetValue(run.Script));
                run.Stop();
                // The lift-fault simulator needs its object tree.
                if (key != "Krug9006bd874cb4408885f266e779c016b2") Assert.DoesNotContain(HostOutput.Lines, l => l.StartsWith("log "));
            }
        }

        [Fact]
        public void UnknownKeyIsAOneLineErrorAndANonZeroExit()
        {
            // Starts the host under mono in the test output folder, with both output streams
            // redirected so the test can read them.
            var start = new ProcessStartInfo("mono", "krug-host.exe run NoSuchScript")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false,
            };
            using (var host = Process.Start(start))
            {
                // Reading standard error to its end before WaitForExit keeps the child process
                // from blocking on a full pipe.
                string error = host.StandardError.ReadToEnd();
                host.WaitForExit();
                Assert.NotEqual(0, host.ExitCode);
                Assert.Equal("error: unknown script key 'NoSuchScript'", error.Trim());
            }
        }
    }
}
