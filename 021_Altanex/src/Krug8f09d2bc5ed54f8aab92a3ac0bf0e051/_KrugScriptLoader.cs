/*
 * Plays a sound file once per second while one Boolean input attribute is true. Loading wires the
 * timer's Elapsed event to OnSoundTimer, and it subscribes OnAttributeChanged to the input when
 * its argument is flagged IsStartScript. A true value sets the file name and starts the timer,
 * while a false value stops it. Each tick resolves the shared project items folder and has winmm
 * play the file asynchronously. _Stop halts the timer and unwires the handler before removing the
 * subscription.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Timers;

// KRUG
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.CallScript;
using Krug.Tools.Scripting.Binding;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Graph;
using Krug.Tools.Scripting.Context;
using Krug.Attributes;
using Krug.Attributes.Implementation;


namespace Krug8f09d2bc5ed54f8aab92a3ac0bf0e051
{
  public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
  {
	ScriptDescriptor Client;
	Krug.Tools.Scripting.ScriptModule Module;
        // Членные переменные подключенные к атрибутам
    public bool Value
    {
        get
        {
            // An unbound input reads as the default of a fresh Boolean AttributeValue.
            return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value;
    #region файл проигрывания
    [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
    [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable",
    MessageId = "return", Justification = "winmm function has an integer return value.")]
    static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

    /// <summary>
    /// Flag values for PlaySound; only SND_FILENAME and SND_ASYNC are combined below.
    /// </summary>
    public enum SoundFlags : int
    {
        SND_SYNC = 0x0000,  // play synchronously (default)
        SND_ASYNC = 0x0001,  // play asynchronously
        SND_NODEFAULT = 0x0002,  // silence (!default) if sound not found
        SND_MEMORY = 0x0004,  // pszSound points to a memory file
        SND_LOOP = 0x0008,  // loop the sound until next sndPlaySound
        SND_NOSTOP = 0x0010,  // don't stop any currently playing sound
        SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
        SND_ALIAS = 0x00010000, // name is a registry alias
        SND_ALIAS_ID = 0x00110000, // alias is a pre d ID
        SND_FILENAME = 0x00020000, // name is file name
        SND_RESOURCE = 0x00040004  // name is resource name or atom
    }
    #endregion

    /// <summary>
    /// Started and stopped only from OnAttributeChanged. System.Timers.Timer repeats by default, so
    /// once started it fires every Interval until stopped.
    /// </summary>
    System.Timers.Timer soundTimer = new System.Timers.Timer();
    /// <summary>
    /// Name of the file played on each tick, relative to the resolved shared project items folder.
    /// </summary>
    string fileName = "Sound.wav";

    /// <summary>
    /// Воспроизведения файла
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnSoundTimer(object sender, ElapsedEventArgs e)
    {
        // The macro is resolved again on every tick and combined with whatever fileName holds at
        // that moment. Elapsed is raised on a thread-pool thread.
        string macroPath = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
        string pathName = Path.Combine(macroPath, fileName);
        // SND_FILENAME treats the string as a path, and SND_ASYNC returns at once, so the timer
        // thread is not held for the length of the sound. The Boolean result is ignored.
        PlaySound(pathName, UIntPtr.Zero,
        (int)SoundFlags.SND_FILENAME | (int)SoundFlags.SND_ASYNC);
    }
	// Load
	public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module )
	{
		Module = module;
		Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor) module.Client;

        // Добавляем подключения к атрибутам
		_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "4034feb0-b36f-4f00-be9b-ed889c234786" ) );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "4034feb0-b36f-4f00-be9b-ed889c234786" ) ).IsStartScript && _Value != null )
			_Value.Advise( this );

		_StartUserCode();
	}
	// Unload
    public void _Stop()
    {
        _StopUserCode();

        if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "4034feb0-b36f-4f00-be9b-ed889c234786" ) ).IsStartScript && _Value != null )
			_Value.Unadvise( this );
    }

    void _StartUserCode()
    {
        try
        {
            // Interval is in milliseconds, giving one tick per second; the timer is not started
            // here.
            soundTimer.Interval = 1000;
            soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
        }
        catch (Exception ex)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }
    void _StopUserCode()
    {
        try
        {
            soundTimer.Stop();   
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added at load.
            soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer); 
        }
        catch (Exception ex)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }
    public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
    {
        try
        {
            // Runs on every change. Start on a running timer keeps it running, and a false value
            // stops it, so the sound repeats only while the input stays true.
            if (Value)
            {
                // Replaces the initial "Sound.wav" before the first tick, so every run started
                // here plays this file.
                fileName = "Pik.wav";
                soundTimer.Start();
            }
            else soundTimer.Stop();
        }
        catch (Exception ex)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }


}

}

//end general secion
