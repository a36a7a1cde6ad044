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

namespace Krug048a07477e314bdc9abd62e8ed17b5af
{
    /// <summary>
    /// Script loaded by the host into its own appdomain; plays a sound file every second while the
    /// bound flag is on and stops when it clears.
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
        /// Replaced by "Pik.wav" on the first change that finds the flag on, so "Sound.wav" is used
        /// only if the timer fires before that.
        /// </summary>
        private string fileName = "Sound.wav";
        /// <summary>
        /// Created once per script instance; the interval and handler are set in _StartUserCode and
        /// the timer only runs between Start and Stop calls in OnAttributeChanged.
        /// </summary>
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
        /// Runs on a thread-pool thread, not the caller's, so it reads fileName as it stands at
        /// each tick.
        /// </summary>
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {
            // The shared project folder is resolved on every tick rather than cached, so a change
            // to the macro takes effect at the next tick.
            string s = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
            s = System.IO.Path.Combine(s, fileName);
            // SND_ASYNC returns at once so a one-second tick is never blocked by playback;
            // SND_FILENAME makes the string a path. A new call cuts off a sound still playing.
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
            // The callback is registered only for arguments flagged as start-script and actually
            // bound, and _Stop checks the same condition so each Advise is paired with one
            // Unadvise.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }

            // Timer setup runs after Advise, so a change raised in between would start a timer
            // whose handler is not attached yet.
            this._StartUserCode();
        }

        /// <summary>
        /// Void to _Stop script execution.
        /// </summary>
        public void _Stop()
        {
            // The timer is stopped before unadvising so no tick plays after the script is torn
            // down.
            this._StopUserCode();
            if (this.Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
        }

        private void _StartUserCode()
        {
            try {
                // 1000 ms gives one play per second; the timer stays stopped until the flag turns
                // on.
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
                this.soundTimer.Stop();
                // Detaching the handler pairs with the += in _StartUserCode, so a reload does not
                // add a second handler.
                this.soundTimer.Elapsed -= this.OnSoundTimer;
            }
            catch (Exception e)
            {
               Log.System.TraceData(TraceEventType.Warning, 0, (object) e); //Script exception
            }
        }

        /// <summary>
        /// Called by the binding layer whenever the watched value changes; the current value is
        /// read again rather than taken from sender.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try {
                if(this.Value) {
                    this.fileName = "Pik.wav";
                    // Starting an already running timer keeps it running, so repeated true
                    // notifications do not stack sounds.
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
