using System;
using System.Net.Sockets;
using System.Timers;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
using Krug.Tools.Binding;

using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;
using System.Runtime.InteropServices;

namespace Krug74b1a7d91df54a77bf821a9838b726ba
{
	/// <summary>
	/// Класс, реализующий загрузку пользовательского кода
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
        /// <summary>
        /// This is a file name only. The directory is resolved on each tick in OnSoundTimer.
        /// </summary>
        String fileName = "Sound.wav";

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not on a Windows Forms UI
        /// thread.
        /// </summary>
        System.Timers.Timer soundTimer=new System.Timers.Timer();


        /// <summary>
        /// These values are the winmm PlaySound flag bits. Only SND_ASYNC and SND_FILENAME are
        /// combined in this class.
        /// </summary>
        [Flags]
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
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004 /* name is resource name or atom */
        }

        /// <summary>
        /// The string is marshalled as a file path because SND_FILENAME is passed. The module
        /// handle is zero because no resource is loaded.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

        /// <summary>
        /// Each tick starts the sound again. With SND_ASYNC the call returns at once, and a new
        /// PlaySound call replaces a sound that is still playing.
        /// </summary>
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {
            // The macro is expanded on every tick, so the shared items folder is located at play
            // time rather than at load.
            String modPath = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");

            var directory = Path.Combine(modPath, this.fileName);

            

            // The return value is ignored, so a missing file produces no log entry.
            PlaySound(directory, UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
        }

		ScriptDescriptor Client;
		ScriptModule Module;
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

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
			if ((Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)) _Value.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			if ((Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)) _Value.Unadvise(this);
		}

		/// <summary>
		/// Этот код вызывается при запуске скриптовой программы
		/// </summary>
		private void _StartUserCode()
		{
			#region #U User.StartUserCode
			
			
			try
			{
				// The interval is 1000 ms, so the first sound plays one second after the input
				// turns on and then repeats every second.
				soundTimer.Interval = 1000;
				// The handler is attached once at start. Attaching it again without the matching
				// removal in _StopUserCode would play each tick twice.
				soundTimer.Elapsed += OnSoundTimer;
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Этот код вызывается при остановке скриптовой программы
		/// </summary>
		private void _StopUserCode()
		{
			#region #U User.StopUserCode
			
			
			try
			{
				// The timer is stopped before the handler is detached, so no further ticks are
				// scheduled once the script stops.
				soundTimer.Stop();
				soundTimer.Elapsed -= OnSoundTimer;

               
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Обработка сообщений об изменениях атрибутов
		/// </summary>
		/// <param name="sender">Атрибут, изменивший свое значение</param>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				#region #U Main.OnAttributeChanged
				
				// A true input starts the repeating sound, and a false or unbound input stops it.
				if (Value)
                {

                    fileName = "Pik.wav";

                 

                    // Start is called on every true notification while the signal stays on.
                    soundTimer.Start();
                }
                else
                    soundTimer.Stop();

              
				#endregion
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}

}
