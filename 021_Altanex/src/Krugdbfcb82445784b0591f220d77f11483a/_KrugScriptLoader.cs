/*
 * Plays a sound while one boolean binding is true. _KrugScriptLoad resolves the binding,
 * subscribes to it when its argument is flagged IsStartScript, and sets up a one-second timer
 * without starting it. OnAttributeChanged starts the timer when the value is true and stops it
 * when false. Each tick expands the shared project folder macro, appends the current file name and
 * plays that file asynchronously through winmm PlaySound. _Stop stops the timer, detaches its
 * handler, then unsubscribes.
 */
using System;
using System.Runtime.InteropServices;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.Tools.Logging;
using System.IO;
using Krug.Tools;
using System.Timers;

namespace Krugdbfcb82445784b0591f220d77f11483a //25
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, cross-domain callers use a proxy to this
    /// instance.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        #region Generated

        Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Binding.BoundValue _Value;   //Доступ к переменной 'Город заливает'


        public bool Value   //Доступ к переменной 'Город заливает'
            {
            get
                {
                return _Value != null ? _Value.GetValue().AsBoolean : false;
                }
            }

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
            {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // A null result is allowed. The getter then reads false and the callback only ever
            // stops the timer.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
                _Value.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Город заливает'
            _StartUserCode();
            }


        public void _Stop()
            {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
                _Value.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Город заливает'
            }
        #endregion

        #region 22007f4ca4924ea7baadff70c5288506(Стартуем пользовательский код)

        /// <summary>
        /// The handler is attached here and the timer is only configured, so no sound plays until a
        /// true value arrives.
        /// </summary>
        private void _StartUserCode()
            {
            try
                {
                // The interval is in milliseconds, so ticks come every 1000 ms. AutoReset stays at
                // its default of true, so the timer keeps ticking.
                soundTimer.Interval = 1000;
                soundTimer.Elapsed += OnSoundTimer;
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion

        #region 7c177c1b73b4474ad61846a294d9a1ff(Заглушаем пользовательский код)

        private void _StopUserCode()
            {
            try
                {
                // The timer is stopped before the handler is removed. Stop does nothing harmful on
                // a timer that never started.
                soundTimer.Stop();
                soundTimer.Elapsed -= OnSoundTimer;
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion

        #region 9579d71a023149f89d3a27575de2e0b7(36738bc41fd04accadf26beafdafbe23 == true)
        /// <summary>
        /// This field is overwritten with the alarm file on the first true value, and nothing sets
        /// it back.
        /// </summary>
        private string fileName = "Sound.wav";
        /// <summary>
        /// This is System.Timers.Timer. It is created when the object is constructed, before
        /// _StartUserCode runs, and it raises Elapsed on thread pool threads.
        /// </summary>
        private Timer soundTimer = new Timer();
        #region soundTimerTick
        //метод обработки тика таймера
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
            {
            // The path is rebuilt on every tick from the macro, so the folder is resolved each
            // time and never cached.
            string fullFileName = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
            fullFileName = Path.Combine(fullFileName, fileName);
            // SND_ASYNC | SND_FILENAME gives 0x00020001: the call returns at once and the string
            // is treated as a file path. The bool result is ignored.
            PlaySound(fullFileName,
               UIntPtr.Zero, (uint)(SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME));
            }
        //константы параметров метода воспроизведения
        public enum SoundFlags
            {
            /// <summary>
            /// These values match the Win32 PlaySound flags. Only SND_ASYNC and SND_FILENAME are
            /// used.
            /// </summary>
            SND_SYNC = 0x0,
            SND_ASYNC = 0x1,
            SND_NODEFAULT = 0x2,
            SND_MEMORY = 0x4,
            SND_LOOP = 0x8,
            SND_NOSTOP = 0x10,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            /// <summary>
            /// 0x00110000 contains the SND_ALIAS bit 0x00010000, so a mask test for SND_ALIAS also
            /// matches this value.
            /// </summary>
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            /// <summary>
            /// 0x00040004 contains the SND_MEMORY bit 0x4.
            /// </summary>
            SND_RESOURCE = 0x00040004
            }
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a call returned false.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);
        #endregion

        /// <summary>
        /// The sender is ignored because only one binding can trigger this.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) //Город заливает
            {
            try
                {
                // The first sound plays one interval after a true value, not immediately.
                if (Value == true)
                    {
                        const string alarmFileName = "Pik.wav";
                        fileName = alarmFileName;                             
                        soundTimer.Start();
                    }
                else
                   soundTimer.Stop();
                }
            catch (Exception ex)
                {
                // Failures are logged as warnings and not rethrown.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion




        }
}
