using System;
using Krug.Tools;
using Krug.Scada.Core.BoundValues;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Diagnostics;
using System.Timers;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;
using System.Runtime.InteropServices;

namespace Ixtaren
{
	/// <summary>
	/// Класс исполняемого скрипта
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Values of the winmm PlaySound fdwSound flags; only SND_ASYNC and SND_FILENAME are used
		/// here.
		/// </summary>
		public enum SoundFlags : int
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
			SND_RESOURCE = 0x00040004, /* name is resource name or atom */
		}
		
		ScriptDescriptor Client;
		Krug.Tools.Scripting.ScriptModule Module;
		#region Таймер Звуков
		/// <summary>
		/// Resolved under %SharedProjectItems% on each tick. OnAttributeChanged replaces it before
		/// the timer is ever started, so this initial name is never played.
		/// </summary>
		string fileName = "Sound.wav"; 
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the thread that calls
		/// OnAttributeChanged.
		/// </summary>
		Timer soundTimer = new Timer();
		#endregion
		Krug.Tools.Binding.BoundValue _Value;
		
		[ScriptArgument(20, "GAL01-00003_16D7.Value")]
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
		/// Вызывается перед запуском скрипта.
		/// </summary>
		/// <param name="module">
		/// Класс, в котором содержатся данные о текущем запуске скрипта.
		/// Например, в свойстве ArgumentEngine содержатся значения всех аргументов скрипта. 
		/// Кроме того, этот класс содержит методы для взаимодействия со скриптом:
		/// _PrintLine(string format, params object[] args) - аналогична string.Format, пишет протокол работы скрипта в окно редактора скрипта.
		/// _Compile() - компилирует текущий текст скрипта. Возвращает false, если компиляция завершилась с ошибкой.
		/// _StartScript() - вызывает запуск текущего текста скрипта.
		/// _GetLastException() - возвращает последнее исключение, возникшее при запуске скрипта.
		/// </param>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)	//	Функция вызывается при инициализации скрипта.
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
			
			// Without this subscription the timer is never started and no sound plays.
			if( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript
				&& _Value != null )
					_Value.Advise(this);
			
			_StartUserCode();
		}
		
		public void _Stop()
		{
			// Stops the timer before unsubscribing the value, so a change that arrives late can
			// still restart the timer until Unadvise runs.
			_StopUserCode();
			
			if( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript
				&& _Value != null )
					_Value.Unadvise(this);
			
		}
#region UserSource
		private void _StartUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
				soundTimer.Interval = 1000;
				// Subscribed exactly once here; _StopUserCode removes it, so a second load without
				// a stop would play each tick twice.
				soundTimer.Elapsed += OnSoundTimer;
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}

		private void _StopUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
				soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
#endregion
		/// <summary>
		/// Start on an already running timer and Stop on a stopped one change nothing, so repeated
		/// notifications with the same value are harmless.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try {
				// =    Ваш код здесь.    ========================
				if(Value)
				{
					// The first sound plays one Interval (1000 ms) after Value turns true, not
					// immediately. It then repeats every second until Value reads false.
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				else
					soundTimer.Stop();
				
				
				// =    Конец кода.    ========================
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
		#region Методы Таймера Звуков
		/// <summary>
		/// Declared returning bool; a missing file or playback failure is ignored because the
		/// result is never checked.
		/// </summary>
		[DllImport("winmm.dll", SetLastError = true)]
		static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

		private void OnSoundTimer(object sender, ElapsedEventArgs e)
		{
			// The macro is expanded on every tick, so the file is looked up fresh each time rather
			// than cached.
			string fullName = Krug.Tools.PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			fullName = System.IO.Path.Combine(fullName, fileName);

			// SND_ASYNC returns at once so the timer thread is not held for the length of the
			// clip. A new async PlaySound call stops a clip still playing, so a clip longer than
			// one second is cut off at each tick.
			PlaySound(fullName, UIntPtr.Zero, (uint)SoundFlags.SND_ASYNC | (uint)SoundFlags.SND_FILENAME);
		}
		#endregion
	}
}
