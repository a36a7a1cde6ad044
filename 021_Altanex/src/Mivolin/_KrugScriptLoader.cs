using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using ScriptObjectingTypes = Krug.Tools.Scripting.ScriptObjectingTypes;
using System.Runtime.InteropServices;
using System.IO;

namespace Mivolin
{
    /// <summary>
    /// Класс скрипта. 
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        /// <summary>
        /// Win32 PlaySound from winmm. The return value is ignored below, so a missing or
        /// unplayable file stays silent with no log entry.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        private static extern bool PlaySound(String pszSound, UIntPtr hmod, SoundFlags fdwSound);

        /// <summary>
        /// The values match the winmm SND_ flags and are combined with bitwise OR. SND_ALIAS_ID and
        /// SND_RESOURCE already contain other flag bits.
        /// </summary>
        public enum SoundFlags : int
        {
            /// <summary>play synchronously (default)</summary>
            SND_SYNC = 0x0000,
            /// <summary>play asynchronously</summary>
            SND_ASYNC = 0x0001,
            /// <summary>silence (!default) if sound not found</summary>
            SND_NODEFAULT = 0x0002,
            /// <summary>pszSound points to a memory file</summary>
            SND_MEMORY = 0x0004,
            /// <summary>loop the sound until next sndPlaySound</summary>
            SND_LOOP = 0x0008,
            /// <summary>don't stop any currently playing sound</summary>
            SND_NOSTOP = 0x0010,
            /// <summary>don't wait if the driver is busy</summary>
            SND_NOWAIT = 0x00002000,
            /// <summary>name is a registry alias</summary>
            SND_ALIAS = 0x00010000,
            /// <summary>alias is a predefined ID</summary>
            SND_ALIAS_ID = 0x00110000,
            /// <summary>name is file name</summary>
            SND_FILENAME = 0x00020000,
            /// <summary>name is resource name or atom</summary>
            SND_RESOURCE = 0x00040004,
        } 


        #region Attributes
        #pragma warning disable 219
        #pragma warning restore 219
        #endregion
        #region New
        #endregion
        #region Lookup
        #endregion
        #region SymbolicEntity
        #endregion
        #region Macroses
        #endregion
        #region Template
        #pragma warning disable 169
        // **********************************************
        // Описатель скрипта в реализации ScriptManaging
        // Можно было бы не объявлять, но удобно в отладчике смотреть описатель
        private global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        // Описатель скрипта в модели исполнения общего вида.
        // Тоже можно было бы не объявлять, но удобно в отладчике смотреть на описатель исполняемого экземпляра
        private ScriptModule Module;

        string fileName = "Sound.wav";
        /// <summary>
        /// The timer runs Elapsed on a thread-pool thread, not on the thread that calls
        /// OnAttributeChanged.
        /// </summary>
        System.Timers.Timer soundTimer = new System.Timers.Timer();
        #pragma warning restore 169
        #endregion
        #region Aliases and boundValues properties
        #region Value
        private BoundValue _Value = null; // Привязка для Value
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
        }
        #endregion
        #endregion
        #region Loading
        /// <summary>
        /// Функция, вызываемая в момент загрузки скрипта на сервере в домене объектов
        /// </summary>
        /// <param name='module'>Экземпляр менеджера оперативной базы перед которым создан домен объектов</param>
        public void _KrugScriptLoad(ScriptModule module) // метод, для совместимости с ScriptManaging он первый в сгенерированном классе.
        {
            this.Module = module; // привязка к Менеджеру оперативной базы
            this.Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // *************************************************************************
            // * Привязки атрибутов (Value)
            // *************************************************************************
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")); 
            // ************************************
            // * Подписка на изменение атрибутов
            // ************************************
            // Подписка на изменение аргументов, которые были объявлены как кандидаты на запуск
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript == true && _Value != null)
                _Value.Advise(this);
            _StartUserCode(); 
        }
        #endregion
        #region Beginning and end
        /// <summary>
        /// Остановка скрипта
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript == true && _Value != null)
                _Value.Unadvise(this);
        }
        #endregion
        #region Start/Stop
        private void _StartUserCode()
        {
            try
            {
                // The interval is in milliseconds, so 1000 gives one tick per second. AutoReset
                // stays at its default of true, so ticks repeat until Stop.
                soundTimer.Interval = 1000;

                // The handler is attached once at start. Start and Stop in OnAttributeChanged only
                // switch the timer, so ticks never gain duplicate handlers.
                soundTimer.Elapsed += OnSoundTimer;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
                // The timer is stopped before the handler is detached, which keeps new ticks from
                // being raised while the handler is being removed.
                soundTimer.Stop();
                soundTimer.Elapsed -= OnSoundTimer;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
        #region OnSoundTimer

         private void OnSoundTimer(Object sender, System.Timers.ElapsedEventArgs e)
         {
             // The shared folder is resolved again on every tick rather than cached.
             string path = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
             path = Path.Combine(path, fileName);
             // SND_ASYNC returns at once, so a sound longer than one second is cut off by the next
             // tick's call. SND_FILENAME makes the path a file name.
             PlaySound(path, UIntPtr.Zero, SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC);
         }
        #endregion
        #region Process
        /// <summary>
        /// Функция, реализующая логику динамики скрипта Динамика звучит по bell
        /// Вызывается при изменении состояния входных атрибутов 
        /// </summary>
        /// <param name='sender'>Привязка входного атрибута, для которого изменилось состояние.</param>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // While Value is true the sound repeats every second. When it turns false the
                // timer stops, but a sound already started plays to its end.
                if (Value)
                {
                    // fileName is assigned before Start, so the first tick already plays this
                    // file.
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
        #endregion
    }
}
