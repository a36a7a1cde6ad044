/*
 * Plays a sound file once a second while one bound boolean argument is true. Loading binds that
 * argument by GUID, subscribes this object to its changes and hooks the timer handler. Each change
 * then starts or stops the timer, and every tick plays the file asynchronously from the shared
 * project items folder. _Stop uses the Module saved by _KrugScriptLoad, so it must come after a
 * load.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Attributes;
using Krug.Tools.Binding;
using Krug.Tools.Binding.ArgumentEngine;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
namespace Brinevio
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject, IValueChangedCallback, IStandartScript
{
    /// <summary>
    /// Mirrors the winmm PlaySound flag bits; OnSoundTimer ORs SND_ASYNC (0x1) with SND_FILENAME
    /// (0x20000), giving 0x20001.
    /// </summary>
    public enum SoundFlags : int
    {
        SND_SYNC = 0x00000000,  // play synchronously (default)
        SND_ASYNC = 0x00000001, // play asynchronously
        SND_NODEFAULT = 0x00000002, // silence (!default) if sound not found
        SND_MEMORY = 0x00000004,  // pszSound points to a memory file
        SND_LOOP = 0x00000008,  // loop the sound until next sndPlaySound
        SND_NOSTOP = 0x00000010,  // don't stop any currently playing sound
        SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
        SND_ALIAS = 0x00010000, // name is a registry alias
        SND_ALIAS_ID = 0x00110000, // alias is a predefined ID
        SND_FILENAME = 0x00020000, // name is file name
        SND_RESOURCE = 0x00040004, // name is resource name or atom
    }

    /// <summary>
    /// Called with UIntPtr.Zero for hmod because the sound is named by a file path rather than by a
    /// module resource.
    /// </summary>
    [DllImport("winmm.dll", SetLastError = true)]
    static extern bool PlaySound(string pszSound, System.UIntPtr hmod, uint
fdwSound);

    private string fileName = "Sound.wav";

    /// <summary>
    /// A System.Timers.Timer has AutoReset on by default, so once started it raises Elapsed every
    /// Interval on a pool thread until it is stopped.
    /// </summary>
    Timer soundTimer = new Timer();

        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Binding.BoundValue _Value;

        public bool Value
        {
            get
            {
                // Without a binding this returns the default of a new Boolean AttributeValue
                // instead of throwing.
                if (_Value == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value.GetValue().AsBoolean;
            }
        }

        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {
                // The path is rebuilt on each tick, so whatever fileName holds at that moment is
                // the file played.
                string folderName = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
                string pathString = System.IO.Path.Combine(folderName, fileName);
                PlaySound(pathString, UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
        }



        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));

            // Subscribes only when the argument is flagged start-script and is bound; _Stop
            // repeats the same test so that unsubscribing mirrors this step.
            if ((Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript) && (_Value != null)) _Value.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript) && (_Value != null)) _Value.Unadvise(this);
        }


        private void _StartUserCode() 
        {
        try
            {
                // Only sets the period and hooks the handler; the timer stays stopped until
                // OnAttributeChanged reads true.
                soundTimer.Interval = 1000; //1 сек
                soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
            }
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }

        }

        private void _StopUserCode() 
        {
        try
            {
                soundTimer.Stop();
                // A new delegate over the same instance method compares equal, so this removes the
                // handler added in _StartUserCode.
                soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer);
            }
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }

        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
    // True switches the file and starts the ticks. False stops them, though a sound already handed
    // to PlaySound keeps playing.
    if (Value == true)
    {
      fileName = "Pik.wav";
      soundTimer.Start();
    }
    else soundTimer.Stop();			}
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }
} }
