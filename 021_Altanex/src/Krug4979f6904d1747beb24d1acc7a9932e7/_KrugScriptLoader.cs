using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.Arguments;
using System.Runtime.InteropServices;
using System.Timers;

namespace Krug4979f6904d1747beb24d1acc7a9932e7
{
    /// <summary>
    /// Script loaded by the host; plays a sound file every second while the bound flag is on and
    /// stops when it clears.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        public enum SoundFlags
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004  /* name is resource name or atom */
        }
        /// <summary>
        /// Replaced by "Pik.wav" on the first change that finds the flag on.
        /// </summary>
        private string fileName = "Sound.wav";
        private Timer soundTimer = new Timer();
        private ScriptDescriptor Client;
        private ScriptModule Module;
        [DllImport("winmm.dll", SetLastError = true)]
        private static extern bool PlaySound(
            string pszSound,
            UIntPtr hmod,
            UInt32 fdwSound);
        
        private BoundValue _Value;
        public bool Value
        {
            get
            {
                // When the argument has no bound value the default of a new Boolean attribute
                // value is returned instead of throwing.
                return this._Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value.GetValue().AsBoolean;
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread and reads fileName as it stands at each tick.
        /// </summary>
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {
            string s = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
            s = System.IO.Path.Combine(s, fileName);
            // SND_ASYNC keeps the tick from blocking on playback and SND_FILENAME treats the
            // string as a path; a new call cuts off a sound still playing.
            PlaySound(s, UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
        }

        /// <summary>
        /// Void that is called by Krug EM after loading script into appdomain.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            this.Client = (ScriptDescriptor)module.Client;
            this._Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
            // The callback is registered only for a start-script argument that is bound; _Stop
            // checks the same condition before Unadvise.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }

            // Timer setup runs after Advise, so a change raised in between would start a timer
            // with no handler yet.
            this._StartUserCode();
        }

        /// <summary>
        /// Void to _Stop script execution.
        /// </summary>
        public void _Stop()
        {
            this._StopUserCode();
            if (this.Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
        }

        private void _StartUserCode()
        {
            try {
                // One play per second; the timer stays stopped until the flag turns on.
                this.soundTimer.Interval = 1000;
                this.soundTimer.Elapsed += this.OnSoundTimer;
            }
            catch (Exception e)
            {
               Log.System.TraceData(TraceEventType.Warning, 0, (object) e); //Script exception
            }
        }
        private void _StopUserCode()
        {
            try
            {
                // The timer is stopped before unadvising so no tick plays after teardown.
                this.soundTimer.Stop();
                this.soundTimer.Elapsed -= this.OnSoundTimer;
            }
            catch (Exception e)
            {
               Log.System.TraceData(TraceEventType.Warning, 0, (object) e); //Script exception
            }
        }

        /// <summary>
        /// Reads the current value instead of sender, so it reacts to the latest state on each
        /// change.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try {
                if(this.Value) {
                    this.fileName = "Pik.wav";
                    // Starting a running timer keeps it running, so repeated true notifications do
                    // not stack sounds.
                    this.soundTimer.Start();
                }
                else
                    this.soundTimer.Stop();
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, (object)e); //Script exception
            }
        }
    }
}
