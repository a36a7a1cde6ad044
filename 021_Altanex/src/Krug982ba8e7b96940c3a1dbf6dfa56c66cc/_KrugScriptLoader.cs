using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Timers;

using Krug.ObjectModel;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Enums;
using Krug.ObjectModel.Shell;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends.DataSource;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Documents;
using Krug.Tools.Enums;
using Krug.Tools.Alarms;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Extensions;
using Krug.Tools.Scripting.Providers;
using Krug.Tools.Services;

namespace Krug982ba8e7b96940c3a1dbf6dfa56c66cc {
    /// <summary>
    /// Объект, выполняющий пользовательский код сценариев, основных и обработчиков событий.
    /// 
    /// Объекты компонента проекта:
    /// 
    /// Value - Trend, Сигналы
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        
        BoundValue _Value;
        public bool Value
        {
            get
            {
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }

		#region DllImport

		/// <summary>
		/// Values are the winmm PlaySound flags, combined with a bitwise OR.
		/// </summary>
		public enum SoundFlags : int {
			SND_SYNC = 0x0000, // play synchronously (default)
			SND_ASYNC = 0x0001, // play asynchronously
			SND_NODEFAULT = 0x0002, // don't the default sound if no filename is given and SND_ASYNC isn't set

			SND_MEMORY = 0x0004, // binary memory image of a wave event
			SND_LOOP = 0x0008, // loop the sound until next call to STOP
			SND_NOSTOP = 0x0010, // don't stop any currently playing sound

			SND_NOWAIT = 0x2000, // don't play if the driver is busy
			SND_ALIAS = 0x10000, // first argument is a sound event name (the registry)
			SND_ALIAS_ID = 0x110000, // first argument is a string name of a predefined alias
			SND_FILENAME = 0x20000, // first argument is a filename
			SND_RESOURCE = 0x40004, // first argument is a resource name
		}
		[DllImport("winmm.dll", SetLastError = true)]
		private static extern bool PlaySound(String pszSound, UIntPtr hmod, UInt32 fdwSound);

        #endregion

        /// <summary>
        /// Starts as "Sound.wav", but the handler sets "Pik.wav" before the timer is first started,
        /// so that is the file actually played.
        /// </summary>
        string fileName = "Sound.wav";
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the thread that
		/// delivers change callbacks.
		/// </summary>
		Timer soundTimer = new Timer();

		/// <summary>
		/// Builds the path on each tick, joining the shared project items folder with the current
		/// file name.
		/// </summary>
		private void OnSoundTimer(Object sender, ElapsedEventArgs e)
		{
			String path = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			path = Path.Combine(path, fileName);
			// SND_ASYNC returns at once, so a tick is never blocked by playback; a new call cuts
			// short any sound still playing.
			PlaySound(path, UIntPtr.Zero, (uint)SoundFlags.SND_FILENAME | (uint)SoundFlags.SND_ASYNC);
		}

		/// <summary>
		/// Метод, который вызывается непосредственно перед вызовом метода _RunProcess.
		/// Объявите локальные переменные, необходимые для сценария.
		/// Реализуйте обработку пользовательских методов. Такие методы не будут зарегистрированы в Инструментальном средстве, но смогут быть вызваны другими
		/// методами и сценариями.
		/// Добавьте код инициализации объектов, не принадлежащих данному компоненту, в методе _StartUserCode.
		/// </summary>
		/// <param name="module">Экземпляр компонента, выполняющий данный сценарий.</param>
		public void _KrugScriptLoad(ScriptModule module) {
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null) _Value.Advise(this);
            _StartUserCode();
        }

        #region Method _StopUserCode

        /// <summary>
        /// Метод, вызываемый непосредственно перед остановкой выполнения сценария или
        /// перекомпиляцией проекта.
        /// Вызывает метод _StopUserCode, в котором объект может реализовать код деинициализации объектов, не 
        /// принадлежащих данному компоненту.
        /// Все подключения к DDE-серверу, установленные в методе _StartUserCode, будут закрыты автоматически.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null) _Value.Unadvise(this);
        }

        #endregion

        #region Method _StartUserCode

        private void _StartUserCode()
        {
            try
            {
				// Sets a one-second interval with auto-reset left at its default of true, so the
				// sound repeats every second until Stop.
				soundTimer.Interval = 1000;
				// Only hooks the handler; the timer stays off until the signal comes on.
				soundTimer.Elapsed += OnSoundTimer;
			}
			catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        #endregion

        private void _StopUserCode()
        {
            try
            {
                // Stop comes before unhooking, so no new tick starts after this point, though one
                // already running may finish.
                soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;

			}
			catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Start on an already running timer has no further effect, so repeated true
				// changes do not stack extra sounds; the first sound comes one interval after the
				// signal comes on.
				if(Value)
				{
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				else
					soundTimer.Stop();
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}

}
