/*
 * Plays a sound file once a second while a bound boolean input is true. _KrugScriptLoad binds
 * _Value by GUID and subscribes to its changes when its argument is flagged IsStartScript.
 * _StartUserCode sets a 1000 ms timer interval and attaches OnSoundTimer but does not start the
 * timer. OnAttributeChanged starts the timer when Value is true and stops it otherwise, and each
 * tick joins the file name to the expanded %SharedProjectItems% folder and calls Win32 PlaySound
 * asynchronously. _Stop stops the timer and detaches the handler, then unsubscribes.
 */
using System;
using System.Threading; 
using System.Diagnostics; 
using System.Runtime.InteropServices;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Conversion;
using Krug.Tools.Calculation;
using Krug.Tools.IO;
using Krug.Tools.Animation;
using Krug.Tools.Files;
using Krug.Tools.Formatting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Data;

using Krug.ObjectModel;
using Krug.ObjectModel.Attributes;
using Krug.ObjectModel.Visuals;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Krugbdaadaaa74be424288a29765a20121a4
{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript  
	{
		#region declare
		#endregion declare
		#region Import
		/// <summary>
		/// Win32 PlaySound from winmm.dll. hmod is passed as UIntPtr.Zero because the sound is
		/// named by a file path, not by a module resource.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
		private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

		/// <summary>
		/// Flags are combined with bitwise OR and cast to uint for fdwSound. SND_ALIAS_ID
		/// 0x00110000 already contains the SND_ALIAS bit 0x00010000, and SND_RESOURCE 0x00040004
		/// contains the SND_MEMORY bit 0x0004.
		/// </summary>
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
			SND_ALIAS_ID = 0x00110000, /* alias is a predefined id */
			SND_FILENAME = 0x00020000, /* name is file name */
			SND_RESOURCE = 0x00040004  /* name is resource name or atom */
		}
		#endregion Import
		#region declare
			private ScriptDescriptor Client;
		
			private ScriptModule Module;
			
			#region Argument
						private BoundValue				_Value;
			
			#endregion Argument
			#region ReadWriteArgument
			#endregion		
		#endregion declare
		#region Argument
		
		
		public bool Value
		{
			get
			{
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Discrete).AsBoolean;
				
				return (bool)(_Value.GetValue().AsBoolean);
			}
		}
		#endregion Argument
		#region ReadWriteArgument
		#endregion ReadWriteArgument
		#region EntryPoint
			public void _KrugScriptLoad(ScriptModule module) 
			{
				Module = module;
				Client = (ScriptDescriptor)(module.Client);
				_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
					_Value.Advise(this);
				
				_StartUserCode();
			}
			public void _Stop()
			{
				_StopUserCode();
				if(Module.ArgumentEngine.GetArgument(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
					_Value.Unadvise(this);
				
			}
		#endregion EntryPoint
		#region UserCode
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, so OnSoundTimer does not run
		/// on the thread that delivers OnAttributeChanged.
		/// </summary>
		System.Timers.Timer soundTimer = new System.Timers.Timer();
		/// <summary>
		/// A bare file name, joined to the shared folder on every tick; OnAttributeChanged sets it
		/// to Pik.wav before each Start.
		/// </summary>
		string fileName = "Sound.wav";
		private void _StartUserCode()
		{
            #region Protection
            #endregion Protection
            #region Try  
            try
			{

                // With a 1000 ms interval, the first sound plays one second after Start, not at
                // once.
                soundTimer.Interval = 1000;
                // The handler is attached here, but the timer stays stopped until
                // OnAttributeChanged sees Value true.
                soundTimer.Elapsed += OnSoundTimer;
            }
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}

		private void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The macro is expanded on each tick, so the folder is resolved when the sound plays.
			var pik = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			pik = System.IO.Path.Combine(pik, fileName);
			// SND_FILENAME makes the string a file path, and SND_ASYNC returns without waiting for
			// playback, so each tick returns at once.
			PlaySound(pik, UIntPtr.Zero, (uint)SoundFlags.SND_FILENAME | (uint)SoundFlags.SND_ASYNC);
		}

		private void _StopUserCode()
		{
			#region Try 
			try
			{
                // Stops ticks and detaches OnSoundTimer, undoing both steps of _StartUserCode.
                soundTimer.Stop();
                soundTimer.Elapsed -= OnSoundTimer;
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		public void OnAttributeChanged(BoundValue sender)
		{	
			#region Try
			try
			{
                // Start on a running timer and Stop on a stopped one leave its state unchanged, so
                // repeated notifications with the same value make no difference.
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
				// Exceptions are logged as warnings with event id 0 and not rethrown.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
			#endregion Try
		}
		#endregion UserCode
   }
}
