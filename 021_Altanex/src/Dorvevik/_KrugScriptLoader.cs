/*
 * Plays a wave file from the shared project items folder once a second while a bound boolean
 * argument is true. Loading binds that argument by GUID and subscribes to its changes when it is
 * flagged as a start-script argument. The start hook sets a 1000 ms timer interval and hooks
 * OnSoundTimer, but leaves the timer stopped. OnAttributeChanged switches the file name to Pik.wav
 * and starts the timer on true, and stops it on false. _Stop stops the timer and unhooks its
 * handler before it removes the subscription.
 */
using System;
using System.IO;
#line hidden
using System.Diagnostics;
using System.Drawing.Design;
using System.Data;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Timers;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Data;
using Krug.Tools.Hardware;
using Krug.Tools.Properties;
using Krug.Tools.Device;
using Krug.Tools.Drawing;
using Krug.Tools.Geometry;
using Krug.Tools.Graph;
using Krug.Tools.InterfaceObjectPlugin;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel;
using Krug.ObjectModel.CustomerVariables.Events;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces; 

namespace Dorvevik {
#region Script Loader

public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
{

		#region fields
		
		// Объекты модели
		private ScriptDescriptor Client;
		private ScriptModule Module;
		
		// Аргументы
		
	#region  аргумента "Значение" 
	private BoundValue _Value;
	public Boolean Value
	{
		get{
#line 8214 
	// An unbound argument reads as the Boolean default of a fresh AttributeValue, so the handler
	// then takes the stop branch.
	if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
	else return _Value.GetValue().AsBoolean;
 
		}
	}
	#endregion
		
		
		#endregion fields
		
		#region Script Members
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			

#line 8220 
	// The lookup must come before the Advise test, which checks the field for null.
	_Value=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
	// The object is subscribed only if the argument is flagged IsStartScript and was bound;
	// otherwise the timer is never started.
	if ( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript&&_Value!=null) _Value.Advise( this );

			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();

#line 8220 
	// The stop hook has already halted the timer by the time this subscription is removed.
	if ( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript&&_Value!=null) _Value.Unadvise( this );

		}

		/// <summary>
		/// PlaySound comes from winmm.dll; SetLastError lets Marshal.GetLastWin32Error read the
		/// failure code after a call.
		/// </summary>
		[DllImport("winmm.dll", SetLastError=true)]
		static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);
	
		/// <summary>
		/// These are flag values for PlaySound; only SND_ASYNC and SND_FILENAME are combined below.
		/// </summary>
		public enum SoundFlags : int
		{
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004,
		}
		
		#endregion
		
		#region User code

		/// <summary>
		/// The name starts as Sound.wav, is replaced with Pik.wav the first time Value is seen
		/// true, and is never set back.
		/// </summary>
		private String fileName="Sound.wav";
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread and, with its default
		/// AutoReset, repeats until it is stopped.
		/// </summary>
		System.Timers.Timer soundTimer =new System.Timers.Timer();

		private void OnSoundTimer(object sender, ElapsedEventArgs e)
		{
			// The macro is expanded on each tick and the file name is then appended, so a folder F
			// gives F\Pik.wav once Value has been true.
			var  fileNameFull=PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
			fileNameFull=Path.Combine(fileNameFull,fileName);
			// SND_FILENAME makes the first argument a file path and SND_ASYNC returns at once, so
			// the timer thread is not blocked while the sound plays.
			PlaySound(fileNameFull, (UIntPtr)0, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME ));

		}

		private void _StartUserCode()
		{
			try
			{
#line 8225 
 // This only configures the timer; it stays stopped until Value turns true.
 soundTimer.Interval=1000.0; 					soundTimer.Elapsed +=new System.Timers.ElapsedEventHandler(OnSoundTimer); 
#line 8226 

#line 8227
 
			}
			catch (Exception ex)
			{
#line 8229 
			 // Failures are traced as warnings instead of propagating to the host.
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
		
		private void _StopUserCode()
		{
			try
			{
#line 8231 
 // Stopping before unhooking ends further ticks; the removal works because delegates to the same
 // method on the same instance compare equal.
 soundTimer.Stop(); 					soundTimer.Elapsed -=new System.Timers.ElapsedEventHandler(OnSoundTimer); 
#line 8232 

#line 8233
 
			}
			catch (Exception ex)
			{
#line 8235 
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}


		#endregion
		
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
#line 8240 

 // Each true notification starts the timer, so the first sound plays about one second later, and a
 // false notification stops it.
 if (Value)
{ fileName="Pik.wav"; 	soundTimer.Start(); }
else
  soundTimer.Stop();
 
			}
			catch (Exception ex)
			{
#line 8248 
			 Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0 , ex);
			}       
		}
}
#endregion Script Loader

}
