using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.ServiceModel;
using System.Security.Principal;
using System.Threading;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools;
using Krug.Tools.Cyrillic;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using System.Timers;

namespace Briralor
{
	/// <summary>
	/// Данный класс является контейнером для скрипта и не предназначен для редактирования.
	// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Экземпляр дескриптора обрабатываемого клиента
		/// </summary>
		private ScriptDescriptor Client;
		
		/// <summary>
		/// Экземпляр объекта модуля скрипта
		/// </summary>
		private ScriptModule Module;

		/// <summary>
		/// Значение аргумента с именем "Value"
		/// </summary>
		public bool Value 
		{
			get
			{
				return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value;
		
		/// <summary>
		/// Default file name until the first alarm. After that, OnAttributeChanged replaces it and
		/// it stays replaced for the lifetime of the script.
		/// </summary>
		private string fileName = "Sound.wav"; 
		private System.Timers.Timer soundTimer = new System.Timers.Timer();
		
		[DllImport("winmm.dll", SetLastError=true)]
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
			SND_RESOURCE = 0x00040004, // name is resource name or atom
		}

		/// <summary>
		/// Runs on a thread-pool thread every second while the timer is running. The path is
		/// rebuilt each tick, so a changed macro or file name takes effect on the next tick.
		/// </summary>
		private void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			string path1 = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
			path1 = Path.Combine(path1, fileName);
			// SND_ASYNC returns at once. A sound still playing from the previous tick is cut off
			// and restarted, so a file longer than one second never plays to its end.
			PlaySound(path1, UIntPtr.Zero, (uint)(SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC)); 
		}
		
		/// <summary>
		/// Метод загрузки скрипта, не подлежащий редактированию
		/// </summary>
		/// <param name="module">Экземпляр скриптового модуля</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("4034feb0-b36f-4f00-be9b-ed889c234786", "D"));
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("4034feb0-b36f-4f00-be9b-ed889c234786", "D")).IsStartScript && _Value != null) _Value.Advise(this);
			_StartUserCode();
		}

		/// <summary>
		/// Метод вызывается при выгрузке скрипта, не подлежащий редактированию
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("4034feb0-b36f-4f00-be9b-ed889c234786", "D")).IsStartScript && _Value != null) _Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			//+ В данный метод необходимо поместить код, выполняемый при запуске сценария
			try
			{
				// The first sound comes one interval after Start, not at the moment the alarm
				// rises.
				soundTimer.Interval = 1000;
				// Only the handler is attached here. The timer stays stopped until the input turns
				// true.
				soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}			
		}

		private void _StopUserCode()
		{
			//+ В данный метод необходимо поместить код, выполняемый при остановке сценария
			try
			{
				// The timer is stopped before the handler is detached so that no further tick
				// plays a sound while the script is unloading.
				soundTimer.Stop();
				soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer);
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}			
		}
		
		#region IValueChangedCallback Members

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// While the input stays true, repeated changes only call Start again on a running
				// timer. A false value stops it.
				if (Value)
				{
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				else
					soundTimer.Stop();
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		#endregion
	}
}
