#define TRACE
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Krug.Tools;
using Krug.ObjectModel;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.AlarmServiceInterfaces;

using PathMacroses = Krug.Tools.PathMacroses;

using Krug.ObjectModel.ScriptManaging;

namespace Welbevex
{
	/// <summary>
	/// Plays a wave file every second for as long as the bound flag is set, and stops when the flag
	/// clears.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Flag values passed to the winmm PlaySound call. They can be combined with bitwise or.
		/// </summary>
		public enum SoundFlags
		{
			SND_SYNC      = 0x0000,
			SND_ASYNC     = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY    = 0x0004,
			SND_LOOP      = 0x0008,
			SND_NOSTOP    = 0x0010,
			SND_NOWAIT    = 0x00002000,
			SND_ALIAS     = 0x00010000,
			SND_ALIAS_ID  = 0x00110000,
			SND_FILENAME  = 0x00020000,
			SND_RESOURCE  = 0x00040004,
		}
		
		/// <summary>
		/// SetLastError lets the Win32 error of a failed PlaySound call be read afterwards through
		/// Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint="PlaySound", SetLastError = true)]
		extern static bool PlaySound(String pszSound, UIntPtr hmod, uint fdwSound);
		
		private ScriptDescriptor Client;
		
		private ScriptModule Module;
		
		/// <summary>
		/// This is a System.Timers.Timer, so Elapsed runs on a thread pool thread and not on the
		/// thread that delivers the flag change.
		/// </summary>
		System.Timers.Timer soundTimer = new System.Timers.Timer();
		// Argument properties
		
		private BoundValue _Value;
		
		public System.Boolean Value
		{
			get
			{
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}
		
		/// <summary>
		/// This is joined to the shared project items folder on every tick, so a change of this
		/// name takes effect at the next tick.
		/// </summary>
		private string fileName = "Sound.wav";
		
		private void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The path macro is expanded on each tick, so the file is always looked up under the
			// current shared project items folder.
			var fileNameWithPath = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
			fileNameWithPath = Path.Combine(fileNameWithPath, fileName);
			
			// 0x00020001 is SND_FILENAME (0x00020000) combined with SND_ASYNC (0x0001). The first
			// argument is treated as a file path, and the call returns without waiting for
			// playback. Each tick therefore stops whatever sound is still playing and starts the
			// file again.
			PlaySound(fileNameWithPath, UIntPtr.Zero, 0x00020001);
		}
		
		/// <summary>
		/// Метод вызывается при загрузке модуля скриптов.
		/// </summary>
		/// <param name="module">Описатель модуля скриптов, от имени которого выполняется код сценариев.</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			// Получаем ссылки на объекты модели объектов.

			Module = module;
			// Only the flag argument is bound in this script, so there is no name value.
			Client = (ScriptDescriptor)module.Client;

			// Получаем ссылки на объекты привязки и подписываемся на
			// их изменения, если в начало выполнения соответствующих
			// сценариев (или сразу всех) необходимо опрашивать значения.

			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"4034feb0b36f4f00be9bed889c234786"));
			
			// Without this subscription the timer is never started, because it runs only from
			// OnAttributeChanged.
			if(Module.ArgumentEngine.GetArgument(new Guid(@"4034feb0b36f4f00be9bed889c234786")).IsStartScript && _Value != null) _Value.Advise(this);
			// Активируем личный программный код.

			_StartUserCode();
		}
		
		/// <summary>
		/// Этот метод вызывается при выгрузке сценариев отдельного приложения клиента.
		/// </summary>
		public void _Stop()
		{
			// Деактивируем и устряняем собственный программный код, созданный в ходе
			// выполнения механизмом импорта узла проекта, устраняя тем перекрестные
			// зависимости.
			
			_StopUserCode();

			// Отменяем подпись на изменения привязанных к аргументам сценариев значений в
			// объектах привязки.
			
			if(Module.ArgumentEngine.GetArgument(new Guid(@"4034feb0b36f4f00be9bed889c234786")).IsStartScript && _Value != null) _Value.Unadvise(this);
		}
		
		/// <summary>
		/// Этот метод запускает личный программный код пользователя, входящий в состав сценариев.
		/// </summary>
		private void _StartUserCode()
		{
			// Only the interval and the handler are set up here. The timer starts on the first
			// change that sets the flag.
			try
			{
				// The interval is 1000 ms, so the sound repeats once a second.
				soundTimer.Interval = 1000;
				// This is attached once at load and detached in _StopUserCode, so the handler is
				// not added twice.
				soundTimer.Elapsed += OnSoundTimer;
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Этот метод деактивирует и устраняет личный программный код пользователя,
		/// входящий в состав сценариев.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
				// The timer is stopped before the handler is detached, so no new tick is raised
				// after unload. A tick already running on the pool can still finish.
				soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Метод вызывается при изменении значения любого из значений, привязанных к
		/// аргументам исполняемых сценариев.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Starting an already running timer leaves it running, so repeated set values do
				// not stack ticks.
				if(Value)
				{
					// This replaces the initial file name, so every tick after the first set plays
					// this file.
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				else soundTimer.Stop();
			}
			catch(Exception Error)
			{
				// Errors from timer control are logged as warnings and are not rethrown.
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
	}
}
