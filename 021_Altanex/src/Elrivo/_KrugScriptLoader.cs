/*
 * Plays a sound file over and over, once a second, while a bound Boolean script argument is true.
 * On load the script fetches the bound value for one argument id. If that argument is marked as a
 * start-script argument, the script subscribes itself to its changes, and then it hooks a
 * one-second timer to the sound handler. Each change notification rereads the value and starts or
 * stops the timer. Each timer tick plays a file from the shared project items directory through
 * winmm's PlaySound. _Stop detaches the timer handler first and then unsubscribes, under the same
 * condition used at load.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.FunctionBlocks;
using Krug.ObjectModel.FunctionBlocks;




namespace Elrivo
{
    // { EndOfUsingNamespace }

    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {

        ScriptDescriptor Client;
        ScriptModule Module;
        /// <summary>
        /// Stays null when the argument engine returns no bound value for the id, so every use
        /// below checks it first.
        /// </summary>
        BoundValue _Value;
        public bool Value { 
            get 
            {
                // With no bound value the getter returns the Boolean default of a freshly made
                // AttributeValue instead of throwing, so OnAttributeChanged still runs.
                return (_Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean);
            } 
        }
        /// <summary>
        /// The members are bit flags that are ORed together. Here only SND_ASYNC and SND_FILENAME
        /// are combined: 0x0001 | 0x00020000 gives 0x00020001.
        /// </summary>
        public enum SoundFlags: int
        {
            SND_SYNC = 0x0000, /* play synchronously (default) */
            SND_ASYNC = 0x0001, /* play asynchronously */
            SND_NODEFAULT = 0x0002, /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004, /* pszSound points to a memory file */
            SND_LOOP = 0x0008, /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010, /* don't stop any currently playing sound */

            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004 /* name is resource name or atom */
        }
        [System.Runtime.InteropServices.DllImport("winmm.dll", SetLastError = true)]
        static extern bool PlaySound(String pszSound, UIntPtr hmod, UInt32 fdwSound);
        /// <summary>
        /// A relative name that is joined to the shared directory on every tick. OnAttributeChanged
        /// replaces it when the value turns true, so every later tick uses the new name.
        /// </summary>
        private string fileName = "Sound.wav";
        /// <summary>
        /// One timer is shared by start, stop and the change handler. A System.Timers.Timer has
        /// AutoReset true by default, so it fires every Interval until Stop is called.
        /// </summary>
        System.Timers.Timer soundTimer = new System.Timers.Timer();
        /// <summary>
        /// Runs on a thread-pool thread once per tick, and rebuilds the full path each time so that
        /// a changed fileName takes effect.
        /// </summary>
        private void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            string currentDirectory = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
            currentDirectory = System.IO.Path.Combine(currentDirectory, fileName);
            // SND_ASYNC makes PlaySound return at once instead of blocking the timer thread.
            // Without SND_NOSTOP, a new tick cuts off a sound that is still playing.
            PlaySound(currentDirectory, UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
        }

        /// <summary>
        /// Subscription happens before _StartUserCode wires the timer handler.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            _Value = Module.ArgumentEngine.GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
            // The script subscribes only when the argument is a start-script argument and a bound
            // value exists.
            if(Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
                _Value.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            // The timer is stopped and its handler detached before this object stops receiving
            // change notifications.
            _StopUserCode();
            // Same test as in load, so Unadvise is called only when Advise was.
            if(Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
                _Value.Unadvise(this);
        }

        /// <summary>
        /// Функция выполняется при включении сценария системы.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                // { StartScript }
                soundTimer.Interval = 1000;
                // The ticks are at 1000 ms. The handler is added once per start, and _StopUserCode
                // removes it again.
                soundTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSoundTimer);

            }
            catch(Exception x)
            {
                // Exceptions are logged as warnings and not passed back to the host.
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }
        /// <summary>
        /// Функция выполняется при выключении сценария системы.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                // { StopScript }
                soundTimer.Stop();
                // Removing a newly made delegate works because delegates compare equal by target
                // and method.
                soundTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnSoundTimer);

            }
            catch(Exception x)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }


        /// <summary>
        /// The sender is ignored. The handler always rereads Value, since only one value is
        /// advised.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // { Body }
                if(Value)
                {
                    fileName = "Pik.wav";
                    // The first sound plays one interval, 1000 ms, after Start, not at once. When
                    // Value is false the timer stops, but a sound already started by PlaySound
                    // keeps playing.
                    soundTimer.Start();
                }
                else soundTimer.Stop();

            }
            catch(Exception x)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }
    }

}
