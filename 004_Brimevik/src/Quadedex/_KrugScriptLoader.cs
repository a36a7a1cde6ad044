/*
 * Runs a timed sequence that switches a set of bound plant values on and off and posts user alarm
 * events, started by change notifications from those values. The host calls _KrugScriptLoad, which
 * resolves each bound value by its GUID, subscribes this object to the values whose arguments are
 * marked IsStartScript, and then resets the outputs. _Stop sets the stop flag and unsubscribes the
 * same values. Each OnAttributeChanged call launches Process on a new thread unless a run is
 * already in progress, which isRun tracks under _runLock. Process checks isStop between its waits,
 * so a stop request ends the sequence at the next check rather than at once.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Sql;
using Krug.ObjectModel.AlarmServiceInterfaces;



using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;

namespace Quadedex
{
    /// <summary>
    /// Derives from MarshalByRefObject so the host can call it by reference across application
    /// domain boundaries, and implements the value-changed callback so bound values can notify it
    /// through OnAttributeChanged.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject,
        Krug.Tools.Binding.IValueChangedCallback,
        Krug.Tools.Scripting.IStandartScript
    {
        #region _Krug
        /// <summary>
        /// The module's client cast to ScriptDescriptor; every SendUserEvent in Process passes it
        /// as the event source.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
        private Krug.Tools.Scripting.ScriptModule Module = null;
		/// <summary>
		/// Each bound value stays null until _KrugScriptLoad resolves it, and stays null if the
		/// lookup returns null; its property then reads a default and ignores writes.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _FIRE = null;
		private Krug.Tools.Binding.BoundValue _SP = null;
		private Krug.Tools.Binding.BoundValue _HF = null;
		private Krug.Tools.Binding.BoundValue _YV1 = null;
		private Krug.Tools.Binding.BoundValue _YV2 = null;
		private Krug.Tools.Binding.BoundValue _HP1_2 = null;
		private Krug.Tools.Binding.BoundValue _HPM1 = null;
		private Krug.Tools.Binding.BoundValue _HPM2 = null;
		private Krug.Tools.Binding.BoundValue _HPM3 = null;
		private Krug.Tools.Binding.BoundValue _Start = null;
		private Krug.Tools.Binding.BoundValue _Level = null;
		private Krug.Tools.Binding.BoundValue _PH = null;
		private Krug.Tools.Binding.BoundValue _Flash = null;
        public bool FIRE
        {
            // When unbound, the getter returns the AsBoolean reading of a freshly built
            // Boolean-typed AttributeValue instead of throwing, so Process can run against partly
            // bound arguments.
            get { if(_FIRE == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _FIRE.GetValue().AsBoolean; }
            // A write to an unbound value is silently dropped.
            set { if(_FIRE != null) _FIRE.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool SP
        {
            get { if(_SP == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _SP.GetValue().AsBoolean; }
            set { if(_SP != null) _SP.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool HF
        {
            get { if(_HF == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _HF.GetValue().AsBoolean; }
            set { if(_HF != null) _HF.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool YV1
        {
            get { if(_YV1 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _YV1.GetValue().AsBoolean; }
            set { if(_YV1 != null) _YV1.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool YV2
        {
            get { if(_YV2 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _YV2.GetValue().AsBoolean; }
            set { if(_YV2 != null) _YV2.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool HP1_2
        {
            get { if(_HP1_2 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _HP1_2.GetValue().AsBoolean; }
            set { if(_HP1_2 != null) _HP1_2.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool HPM1
        {
            get { if(_HPM1 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _HPM1.GetValue().AsBoolean; }
            set { if(_HPM1 != null) _HPM1.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool HPM2
        {
            get { if(_HPM2 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _HPM2.GetValue().AsBoolean; }
            set { if(_HPM2 != null) _HPM2.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool HPM3
        {
            get { if(_HPM3 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _HPM3.GetValue().AsBoolean; }
            set { if(_HPM3 != null) _HPM3.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        /// <summary>
        /// Start has only a getter, so this script never writes it.
        /// </summary>
        public bool Start
        {
            get { if(_Start == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _Start.GetValue().AsBoolean; }
        }
        public byte Level
        {
            // Level and PH use the Byte type code, so their unbound default comes from a new
            // Byte-typed AttributeValue.
            get { if(_Level == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte; return _Level.GetValue().AsByte; }
            set { if(_Level != null) _Level.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public byte PH
        {
            get { if(_PH == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte; return _PH.GetValue().AsByte; }
            set { if(_PH != null) _PH.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        public bool Flash
        {
            get { if(_Flash == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _Flash.GetValue().AsBoolean; }
            set { if(_Flash != null) _Flash.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
        #endregion




        /// <summary>
        /// Without a stop, the sleeps add up to about 52 s: FIRE at 1 s, SP at 4 s, HF at 5 s,
        /// valves at 8 s, HP1_2 at 10 s, HPM1/HPM2 at 12 s, PH=1 at 13 s, HPM3 at 18 s, PH=2 at 19
        /// s, FIRE cleared at 49 s, and the full reset at 52 s.
        /// </summary>
        void Process()
        {

            // The first two steps run without reading isStop, so FIRE and SP are still set if a
            // stop arrives during the first four seconds.
            System.Threading.Thread.Sleep(1000);
            FIRE = true;

            System.Threading.Thread.Sleep(3000);
            SP = true;

            System.Threading.Thread.Sleep(1000);
            if (isStop) return;
            // Flash is toggled rather than set. An uninterrupted run toggles it five times, an odd
            // count, so it ends opposite to its value at the start.
            Flash = !Flash;
            HF = true;
            // Level picks the message text: 1 and 2 share one, 3 and 4 share another, and 5 and 6
            // a third. Any other value, including 0, sends no event at this step.
            if (Level == 1) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -1 (подвал)");
            if (Level == 2) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -1 (подвал)");
            if (Level == 3) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -2 (подвал)");
            if (Level == 4) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -2 (подвал)");
            if (Level == 5) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -3 (подвал)");
            if (Level == 6) AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 2, 1000, "Возгорание на этаже № -3 (подвал)");
            System.Threading.Thread.Sleep(3000);


            if (isStop) return;
            Flash = !Flash;
            YV1 = YV2 = true;
            // Each later stage sets its outputs first and then posts one user event.
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 3, 200, "Дренчерные клапаны открыты");
            System.Threading.Thread.Sleep(2000);
            if (isStop) return;
            HP1_2 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 5, 700, "Сработал сигнализатор давления");
            System.Threading.Thread.Sleep(2000);
            if (isStop) return;
            HPM1 = HPM2 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 4, 500, "Сработали электроконтактные манометры НМР1 и НМР2");
            System.Threading.Thread.Sleep(1000);
            if (isStop) return;
            PH = 1;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 5, 700, "Рабочий пожарный насос - запуск");
            // The five-second wait is split into 1 s slices with isStop read before each one, so a
            // stop is noticed within about a second.
            for (int i = 0; i<5; i++) {
                if (isStop) return;
                System.Threading.Thread.Sleep(1000);
            }
            // From here through the PH=2 event, no isStop check runs, so these steps always
            // complete once the loop above has finished.
            HPM3 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 4, 500, "Сработал электроконтактный манометр НМР3");
            System.Threading.Thread.Sleep(1000);
            Flash = !Flash;
            PH = 2;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 3, 200, "Рабочий пожарный насос - работа");
            // Ten 3 s slices give the 30 s run phase; isStop is read only at the start of each
            // slice, so a stop can take up to 3 s to be noticed.
            for (int i = 0; i<10; i++) {
                if (isStop) return;
                System.Threading.Thread.Sleep(3000);
            }
            Flash = !Flash;

            // Clearing happens in two stages: FIRE drops first, then after 3 s every other output
            // returns to false or 0 and the return-to-normal event is sent. A run that returned
            // early skips this block and leaves outputs as its last step set them until
            // _StartUserCode clears them on the next load.
            FIRE = false;
            System.Threading.Thread.Sleep(3000);
            HPM3 = false;
            PH = 0;
            HPM1 = HPM2 = false;
            HP1_2 = false;
            YV1 = YV2 = false;
            HF = false;
            SP = false;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", 3, 200, "Возврат оборудования в норму");
    
            Flash = !Flash;
        }

        /// <summary>
        /// Written on the host's thread by _StartUserCode and _StopUserCode, and read by the worker
        /// thread running Process.
        /// </summary>
        bool isStop = false;

        /// <summary>
        /// Guarded by _runLock. It is true from the moment OnAttributeChanged claims a run until
        /// the worker's finally block releases it, so at most one Process runs at a time.
        /// </summary>
        bool isRun = false;
        readonly object _runLock = new object();

        #region _KrugScript
        /// <summary>
        /// Order matters: Module and Client must be set before the bound values are resolved, and
        /// subscriptions are made before the outputs are reset. Each lookup casts ArgumentEngine to
        /// ArgumentEngineWithBoundValues, which throws InvalidCastException if the engine is of
        /// another type.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

            // The GUID given to GetBoundValue here must match the one given to GetArgument in the
            // Advise and Unadvise blocks for the same value.
            _FIRE = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf"));
            _SP = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a"));
            _HF = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807"));
            _YV1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1"));
            _YV2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6e4dfb68-7012-4190-975b-d8d78927bc61"));
            _HP1_2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b012df0d-15a3-452a-a8c0-a3efd390f09e"));
            _HPM1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("18d4df8f-af77-46b5-a531-09848b851e25"));
            _HPM2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("966565e4-ab22-4e57-b3cc-99891a8e1a96"));
            _HPM3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0e6f562c-0960-4dc9-ba6e-3739710a1767"));
            _Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("16981709-3012-41aa-b7fc-695e763464f9"));
            _Level = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723"));
            _PH = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a202973-03d7-4d4f-bab0-8373e57e06a8"));
            _Flash = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7b39cdda-2689-450f-8ce7-064578a1b507"));
            
            // This object subscribes only when the argument is flagged IsStartScript and its bound
            // value was resolved, so only those values can start Process.
            if(Module.ArgumentEngine.GetArgument(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf")).IsStartScript && _FIRE != null) _FIRE.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a")).IsStartScript && _SP != null) _SP.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807")).IsStartScript && _HF != null) _HF.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1")).IsStartScript && _YV1 != null) _YV1.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6e4dfb68-7012-4190-975b-d8d78927bc61")).IsStartScript && _YV2 != null) _YV2.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("b012df0d-15a3-452a-a8c0-a3efd390f09e")).IsStartScript && _HP1_2 != null) _HP1_2.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("18d4df8f-af77-46b5-a531-09848b851e25")).IsStartScript && _HPM1 != null) _HPM1.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("966565e4-ab22-4e57-b3cc-99891a8e1a96")).IsStartScript && _HPM2 != null) _HPM2.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("0e6f562c-0960-4dc9-ba6e-3739710a1767")).IsStartScript && _HPM3 != null) _HPM3.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("16981709-3012-41aa-b7fc-695e763464f9")).IsStartScript && _Start != null) _Start.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723")).IsStartScript && _Level != null) _Level.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("2a202973-03d7-4d4f-bab0-8373e57e06a8")).IsStartScript && _PH != null) _PH.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("7b39cdda-2689-450f-8ce7-064578a1b507")).IsStartScript && _Flash != null) _Flash.Advise(this);
            
            _StartUserCode();
        }

        /// <summary>
        /// Sets the stop flag before unsubscribing, and uses the same conditions as the Advise
        /// block so each subscription is matched by one removal. It does not wait for a running
        /// Process thread, which exits at its next isStop check.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
            if(Module.ArgumentEngine.GetArgument(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf")).IsStartScript && _FIRE != null) _FIRE.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a")).IsStartScript && _SP != null) _SP.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807")).IsStartScript && _HF != null) _HF.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1")).IsStartScript && _YV1 != null) _YV1.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6e4dfb68-7012-4190-975b-d8d78927bc61")).IsStartScript && _YV2 != null) _YV2.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("b012df0d-15a3-452a-a8c0-a3efd390f09e")).IsStartScript && _HP1_2 != null) _HP1_2.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("18d4df8f-af77-46b5-a531-09848b851e25")).IsStartScript && _HPM1 != null) _HPM1.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("966565e4-ab22-4e57-b3cc-99891a8e1a96")).IsStartScript && _HPM2 != null) _HPM2.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("0e6f562c-0960-4dc9-ba6e-3739710a1767")).IsStartScript && _HPM3 != null) _HPM3.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("16981709-3012-41aa-b7fc-695e763464f9")).IsStartScript && _Start != null) _Start.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723")).IsStartScript && _Level != null) _Level.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("2a202973-03d7-4d4f-bab0-8373e57e06a8")).IsStartScript && _PH != null) _PH.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("7b39cdda-2689-450f-8ce7-064578a1b507")).IsStartScript && _Flash != null) _Flash.Unadvise(this);
        }
        #endregion

        #region _KrugScriptUser
        /// <summary>
        /// Clears isStop so that a run after reloading is not cut short at once. It then resets
        /// every writable output except Flash and Level, which keep their previous values.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                isStop = false;
                FIRE = false;
                SP = false;
                HF = false;
                YV1 = false;
                YV2 = false;
                HP1_2 = false;
                HPM1 = false;
                HPM2 = false;
                HPM3 = false;
                PH = 0;
            }
            catch (Exception exception)
            {
                // Exceptions are logged as warnings and swallowed, so a failure here does not
                // abort _KrugScriptLoad.
                Log.System.TraceData(TraceEventType.Warning, 0, exception);
            }
        }
        private void _StopUserCode()
        {
            try
            {
                isStop = true;
            }
            catch (Exception exception)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, exception);
            }
        }

        /// <summary>
        /// The sender is ignored: a change to any subscribed value starts the same sequence, and
        /// changes that arrive during a run are dropped rather than queued.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // An attribute change starts a fresh sequence on its own thread unless one is
                // already running, so the Sleep calls never block the caller that delivers change
                // notifications.
                lock (_runLock)
                {
                    if (isRun)
                        return;
                    isRun = true;
                }
                // The worker logs any exception from Process and always clears isRun in finally,
                // so a failed run does not block later notifications.
                System.Threading.Thread T = new System.Threading.Thread(() => { try { Process(); } catch (Exception exception) { Log.System.TraceData(TraceEventType.Warning, 0, exception); } finally { lock (_runLock) { isRun = false; } } });
                T.Start();
            }
            catch (Exception exception)
            {
                // If creating or starting the thread throws, the claim made above is released
                // here, since the worker's finally will never run.
                lock (_runLock) { isRun = false; }
                Log.System.TraceData(TraceEventType.Warning, 0, exception);
            }
        }
        #endregion
    }
}
