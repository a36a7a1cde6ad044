#pragma warning disable 1591

namespace Krug6aba9698dd9d482aabf22ed99193ac9b
{
	/// <summary>
	/// Класс, загружающий привязки атрибутов для скрипта 'звук'.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback,
		Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Текущий объект Krug.ObjectModel.ScriptManaging.ScriptDescriptor для данного скрипта.
		/// </summary>
		private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		/// <summary>
		/// Текущий объект Krug.Tools.Scripting.ScriptModule для данного скрипта.
		/// </summary>
		private Krug.Tools.Scripting.ScriptModule Module = null;

		/// <summary>
		/// Кэшированная ссылка на текущую привязку атрибута 'Value' в объекте 'звук'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value = null;
		/// <summary>
		/// Получение или переопределение текущего значения атрибута 'Value' объекта 'звук'.
		/// </summary>
		/// <value>
		/// Булево значение, предоставляемое текущей привязкой (или связанное с ней выражением).
		/// </value>
		public bool Value { get { if (_Value == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value.GetValue().AsBoolean; } }

		/// <summary>
		/// Обеспечивает инициализацию скрипта.
		/// </summary>
		/// <remarks>
		/// Выполняется один раз в начале жизненного цикла загрузки.
		/// </remarks>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			// Module must be set before _Stop can run, because _Stop dereferences
			// Module.ArgumentEngine.
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{4034feb0-b36f-4f00-be9b-ed889c234786}"));// 'Value'
			// The handler is attached only when the argument is a start trigger and the binding
			// exists; otherwise the sound never starts.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{4034feb0-b36f-4f00-be9b-ed889c234786}")).IsStartScript && !(_Value == null))
				_Value.Advise(this);

			_StartUserCode();
		}

		/// <summary>
		/// Обеспечивает подготовку скрипта к закрытию.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			// Unadvise uses the same test as Advise so only a handler that was attached is
			// removed.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{4034feb0-b36f-4f00-be9b-ed889c234786}")).IsStartScript && !(_Value == null))
				_Value.Unadvise(this);
		}

		/// <summary>
		/// Подгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
				// The timer raises Elapsed every 1000 ms while running, so the sound repeats once
				// per second; AutoReset is left at its default true.
				soundTimer.Interval = 1000; // 1 сек
				// The handler is attached once at start; OnAttributeChanged only starts and stops
				// the timer, so repeated true notifications do not add extra handlers.
				soundTimer.Elapsed += OnSoundTimer;
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Выгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
				// The timer is stopped before the handler is removed so no further ticks fire
				// during shutdown; an Elapsed already queued on a pool thread can still run once.
				soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Вызывается при обновлении значения, предоставляемого какой-либо из привязок атрибутов данного скрипта.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// The first tick comes one interval after Start, so the sound is first heard about
				// one second after the signal goes on.
				if (Value == true)
				{
					// fileName switches from its initial "Sound.wav" to "Pik.wav" the first time
					// the signal is true and is never set back.
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				else soundTimer.Stop();
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}
		/// <summary>
		/// Read by OnSoundTimer on a timer thread and written by OnAttributeChanged.
		/// </summary>
		string fileName = "Sound.wav";
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the thread that
		/// delivers attribute changes.
		/// </summary>
		System.Timers.Timer soundTimer = new System.Timers.Timer();

		/// <summary>
		/// PlaySound from winmm; the bool result is ignored by the caller, so a missing or
		/// unplayable file produces no log entry.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("winmm.dll", SetLastError = true)]
		static extern bool PlaySound(
		string pszSound,
		System.UIntPtr hmod,
		uint fdwSound
		);

		public enum SoundFlags
		{
			/// <summary>
			/// play synchronously (default)
			/// </summary>
			SND_SYNC = 0x0000,
			/// <summary>
			/// play asynchronously
			/// </summary>
			SND_ASYNC = 0x0001,
			/// <summary>
			/// silence (!default) if sound not found
			/// </summary>
			SND_NODEFAULT = 0x0002,
			/// <summary>
			/// pszSound points to a memory file
			/// </summary>
			SND_MEMORY = 0x0004,
			/// <summary>
			/// loop the sound until next sndPlaySound
			/// </summary>
			SND_LOOP = 0x0008,
			/// <summary>
			/// don’t stop any currently playing sound
			/// </summary>
			SND_NOSTOP = 0x0010,
			/// <summary>
			/// Do not wait if the driver is busy, return ONLY if sound cannot be played
			/// </summary>
			SND_NOWAIT = 0x00002000,
			/// <summary>
			/// name is a registry alias
			/// </summary>
			SND_ALIAS = 0x00010000,
			/// <summary>
			/// alias is a predefined ID
			/// </summary>
			SND_ALIAS_ID = 0x00110000,
			/// <summary>
			/// name is file name
			/// </summary>
			SND_FILENAME = 0x00020000,
			/// <summary>
			/// name is resource name or atom
			/// </summary>
			SND_RESOURCE = 0x00040004
		}

		void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The %SharedProjectItems% macro is resolved on every tick, so the sound file is
			// looked up in that folder each time.
			string res = Krug.Tools.PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			res = System.IO.Path.Combine(res, fileName);
			// SND_FILENAME makes pszSound a file path and SND_ASYNC returns at once; each new call
			// replaces a sound still playing, so a clip longer than one second is cut at the next
			// tick.
			PlaySound(res, System.UIntPtr.Zero, (uint)SoundFlags.SND_FILENAME | (uint)SoundFlags.SND_ASYNC);
		}
	}
}
#pragma warning restore 1591
