/*
 * Plays a sound file once a second for as long as one bound boolean input stays true. Loading
 * binds that input and subscribes to its changes when its argument is start-script, and start code
 * sets up a repeating timer without starting it. A change to true switches the file name and
 * starts the timer, a change to false stops it, and each tick asks the Windows PlaySound call to
 * play the file asynchronously from the shared project items folder.
 */
#pragma warning disable 1591
namespace Quarotro
{ 
	using System;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.GraphLayout;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;
	using Krug.Objects.Oilstore;
	using Krug.Client.Scripting;
	using Krug.Client.Oilstore;
			
	using System.Runtime.InteropServices;
	using System.Timers;
	using System.Media;
	
	
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		/// <summary>
		/// Win32 PlaySound from winmm.dll; its return value is not checked here.
		/// </summary>
		[DllImport("winmm.dll", SetLastError = true)]
		private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

		public enum SoundFlags : int
		{
			SND_SYNC = 0x0000, // play synchronously (default) 
			SND_ASYNC = 0x0001, // play asynchronously 
			SND_NODEFAULT = 0x0002, // silence (!default) if sound not found 
			SND_MEMORY = 0x0004, // pszSound points to a memory file
			SND_LOOP = 0x0008, // loop the sound until next sndPlaySound
			SND_NOSTOP = 0x0010, // don't stop any currently playing sound
			SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
			SND_ALIAS = 0x00010000, // name is a registry alias
			SND_ALIAS_ID = 0x00110000, // alias is a predefined ID
			SND_FILENAME = 0x00020000, // name is file name
			SND_RESOURCE = 0x00040004 // name is resource name or atom
		}
		/// <summary>
		/// Holds the file name read on every tick; OnAttributeChanged overwrites it before the
		/// timer starts.
		/// </summary>
		private string fileName = "Sound.wav";
		/// <summary>
		/// A System.Timers.Timer raises Elapsed on a thread-pool thread and repeats until stopped.
		/// </summary>
		private System.Timers.Timer soundTimer = new System.Timers.Timer();
		private void OnSoundTimer(object sender, ElapsedEventArgs e)
		{
			// The folder comes from expanding a path macro through PathMacroses, and the file name
			// is joined on each tick.
			var path = Krug.Tools.PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			path = System.IO.Path.Combine(path, fileName);
			// SND_FILENAME with SND_ASYNC, that is 0x00020000 | 0x0001 = 0x00020001, treats the
			// string as a file path and returns without waiting for playback.
			PlaySound(path, UIntPtr.Zero,(uint) (SoundFlags.SND_FILENAME|SoundFlags.SND_ASYNC));
		}
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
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
				// An interval of 1000 ms gives the first sound about one second after Start, then
				// one sound per second.
				soundTimer.Interval = 1000;
				soundTimer.Elapsed += OnSoundTimer;         
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		private void _StopUserCode()
		{
			try
			{
				// The timer is stopped before the handler is removed, so no further ticks are
				// raised through it.
				soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		public void OnAttributeChanged(BoundValue  sender)
		{
			try
			{
				// Calling Start on a running timer leaves it running, so repeated true
				// notifications keep a single cadence.
				if (Value)
				{
					fileName = "Pik.wav";
					
					soundTimer.Start();
				}
				else
					soundTimer.Stop();
			}
			catch (Exception exc)
			{
				// Timer or property failures are logged as warnings and not rethrown.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
	} 
}
