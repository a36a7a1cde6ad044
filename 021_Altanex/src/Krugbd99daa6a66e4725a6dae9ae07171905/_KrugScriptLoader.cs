/*
 * Plays a WAV file once per second while a bound Boolean argument is true. Loading resolves the
 * single bound value by GUID and registers for its change callbacks when the argument is a
 * start-script argument. It then prepares a 1000 ms timer without starting it. Each change
 * notification starts the timer when Value is true and stops it otherwise. Each tick builds a path
 * under the %SharedProjectItems% folder and passes it to the Windows PlaySound function, while
 * _Stop halts the timer and detaches its handler before unregistering.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Krug.Tools;
using Krug.Tools.CommandsEngine;
using Krug.Tools.EventsManagement;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Events;
using Krug.ObjectModel.ScriptManaging;
using System.Timers;


namespace Krugbd99daa6a66e4725a6dae9ae07171905 {
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript {
        private ScriptDescriptor Client;
        private ScriptModule Module;
        /// <summary>
        /// This is the file name played on each tick. OnAttributeChanged sets it to "Pik.wav"
        /// before every timer start, and nothing resets it.
        /// </summary>
        private string fileName = "Sound.wav";
        private BoundValue _Value;

        /// <summary>
        /// The change callback, the start and stop hooks and the tick handler all share this timer.
        /// With the default AutoReset it keeps firing until it is stopped.
        /// </summary>
        System.Timers.Timer soundTimer = new System.Timers.Timer();

        public bool Value {
            get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }

        public enum SoundFlags {
            SND_SYNC = 0x00000000,
            SND_ASYNC = 0x00000001,
            SND_NODEFAULT = 0x00000002,
            SND_MEMORY = 0x00000004,
            SND_LOOP = 0x00000008,
            SND_NOSTOP = 0x00000010,
            SND_NOWAIT = unchecked((int)0x00002000),
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = unchecked((int)0x00110000),
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = unchecked((int)0x00040004),
        }

        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread, and unlike the other handlers
        /// it has no try block of its own.
        /// </summary>
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {
            String path = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
            path = Path.Combine(path, fileName);

            // SND_FILENAME treats the string as a file path, and SND_ASYNC returns without waiting
            // for playback. Combined, the flags are 0x00020000 | 0x00000001 = 0x00020001, and the
            // returned bool is not examined.
            PlaySound(path, UIntPtr.Zero, (uint)(SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC));

        }
        public void _KrugScriptLoad( ScriptModule module ) {
            Module = module;
            Client = (ScriptDescriptor) module.Client;

            _Value = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786") );

            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && !(_Value == null) ) _Value.Advise( this );

            _StartUserCode();
        }

        public void _Stop() {
            _StopUserCode();

            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && !(_Value == null) ) _Value.Unadvise( this );
        }

        private void _StartUserCode() {
            // Starting user code execution here.
            try { 
                // This only configures the timer. The first tick comes about one second after
                // OnAttributeChanged starts it.
                soundTimer.Interval = 1000;
                soundTimer.Elapsed += OnSoundTimer;
            
		    } catch (System.Exception e) {
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }

		}

		private void _StopUserCode() {
            // Stopping user code execution here.
            try { 
			    // Stop comes first so that no new ticks are scheduled. Then the handler added in
			    // _StartUserCode is detached.
			    soundTimer.Stop();
                soundTimer.Elapsed -= OnSoundTimer;
		    } catch (System.Exception e) {
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }
        }
				


        public void OnAttributeChanged( BoundValue sender ) {
            try {
                if (Value) {
                    fileName = "Pik.wav";
                    // Example: when Value turns true, ticks play the file at roughly 1 s, 2 s, 3 s
                    // and so on. A notification with Value false stops them.
                    soundTimer.Start();
                } else 
                    soundTimer.Stop();
                

            } catch (Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
