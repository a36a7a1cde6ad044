/*
 * Plays a sound file once a second while a bound boolean input stays true, and stops when it turns
 * false. _KrugScriptLoad resolves the input by Guid, subscribes to it when its argument is marked
 * IsStartScript, then wires the timer handler without starting it. OnAttributeChanged starts or
 * stops the timer, and each tick builds the file path and plays it. _Stop stops the timer and
 * detaches the handler before unsubscribing.
 */
namespace Sollerel
{
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Timers;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		private BoundValue _Value;
/// <summary>
/// Read on every tick, so a change takes effect from the next tick; it is replaced with "Pik.wav"
/// on the first true input and never set back.
/// </summary>
private string fileName = "Sound.wav";
/// <summary>
/// A System.Timers.Timer raises Elapsed on a thread-pool thread and, with its default AutoReset,
/// keeps firing until it is stopped.
/// </summary>
private System.Timers.Timer soundTimer = new System.Timers.Timer();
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
           SND_ALIAS_ID = 0x00110000, // alias is a predefined id
           SND_FILENAME = 0x00020000, // name is file name
           SND_RESOURCE = 0x00040004 // name is resource name or atom
       }
		[DllImport("winmm.dll", SetLastError = true)]
       static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

/// <summary>
/// The path is rebuilt on every tick from the expanded %SharedProjectItems% macro joined with the
/// current fileName.
/// </summary>
private void OnSoundTimer(object sender, ElapsedEventArgs e)
 {
             string projectRoot = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
             projectRoot = Path.Combine(projectRoot, fileName);

             // SND_ASYNC returns at once, so a tick does not wait for playback to finish.
             PlaySound(projectRoot, UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
 }
 public Boolean Value
		{
			get { return  _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
		}

		public void _KrugScriptLoad(ScriptModule module)
{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
			if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
				_Value.Advise(this);
			_StartUserCode();
}

		public void _Stop()
{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
	
		// The timer is only configured here; it first runs when OnAttributeChanged sees a true
		// input.
		soundTimer.Interval = 1000;
        soundTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSoundTimer);
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{

				// Stopping before detaching the handler means no further ticks are raised from
				// this point.
				soundTimer.Stop();
                soundTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnSoundTimer);
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		public void OnAttributeChanged(BoundValue sender
)
		{
			try
			{
				// With a true input held for 3.5 seconds, the ticks at 1, 2 and 3 seconds each
				// play the file and the false input then stops the timer; calling Start while the
				// timer already runs does not reset the one-second count.
				if(Value)
{
          fileName = "Pik.wav";
                soundTimer.Start();
}
else  soundTimer.Stop();
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
}
}
