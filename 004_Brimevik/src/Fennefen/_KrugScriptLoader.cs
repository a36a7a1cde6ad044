/*
 * Drives a timed fire-alarm sequence through bound outputs and alarm-service user events. Load
 * binds every argument by GUID, subscribes those marked as start-script, and resets the outputs.
 * Any change notification may launch Process on its own thread, with isRun held under _runLock so
 * only one run exists at a time. Process writes signals step by step, sleeping between steps, and
 * sends user events through AlarmServiceHelper. It also polls isStop at fixed checkpoints, which
 * _Stop sets, and returns early when it is set. The outputs are reset at the end of a full run or
 * at the next load.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools.ArchiveData.Core;
using Krug.Tools;
using Krug.Tools.Annotations;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.ObjectModel.Status;
using Krug.ObjectModel.Trend;
using Krug.ObjectModel.Resources;
using Krug.ObjectModel.Archives;
using Krug.ObjectModel.DataGroups;
using Krug.Tools.Binding.Path;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.EventsJournalService;
using Krug.Tools.Logging;
using Krug.Tools.DRX;

[assembly: CLSCompliant(true)]
namespace Fennefen
{
	/// <summary>
	/// Script host class: binds eleven signals by GUID, resets the outputs on load and runs the
	/// fire scenario on a new thread when an advised signal changes and no scenario is running.
	/// </summary>
	[Serializable]
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// Each bound value is resolved by GUID during load and may be null; the matching property
		/// then reads the type's default AttributeValue and drops writes.
		/// </summary>
		private BoundValue _FIRE;
		private BoundValue _SP;
		private BoundValue _HF;
		private BoundValue _HP1_2;
		private BoundValue _HPM1;
		private BoundValue _HPM2;
		private BoundValue _HPM3;
		private BoundValue _PH;
		private BoundValue _Start;
		private BoundValue _Level;
		private BoundValue _Flash;
		/// <summary>
		/// Every property follows this pattern: the getter reads the current bound value, and the
		/// setter wraps the value in a new AttributeValue.
		/// </summary>
		public bool FIRE
		{
            get { return _FIRE == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _FIRE.GetValue().AsBoolean; }
            set { if(_FIRE != null) _FIRE.SetValue( new AttributeValue(value)); }
		}
		public bool SP
		{
            get { return _SP == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _SP.GetValue().AsBoolean; }
            set { if(_SP != null) _SP.SetValue( new AttributeValue(value)); }
		}
		public bool HF
		{
            get { return _HF == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _HF.GetValue().AsBoolean; }
            set { if(_HF != null) _HF.SetValue( new AttributeValue(value)); }
		}
		public bool HP1_2
		{
            get { return _HP1_2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _HP1_2.GetValue().AsBoolean; }
            set { if(_HP1_2 != null) _HP1_2.SetValue( new AttributeValue(value)); }
		}
		public bool HPM1
		{
            get { return _HPM1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _HPM1.GetValue().AsBoolean; }
            set { if(_HPM1 != null) _HPM1.SetValue( new AttributeValue(value)); }
		}
		public bool HPM2
		{
            get { return _HPM2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _HPM2.GetValue().AsBoolean; }
            set { if(_HPM2 != null) _HPM2.SetValue( new AttributeValue(value)); }
		}
		public bool HPM3
		{
            get { return _HPM3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _HPM3.GetValue().AsBoolean; }
            set { if(_HPM3 != null) _HPM3.SetValue( new AttributeValue(value)); }
		}
		/// <summary>
		/// Process sets 1 when the pump-start event is sent and 2 for the run phase; 0 is the reset
		/// value.
		/// </summary>
		public byte PH
		{
            get { return _PH == null ? new AttributeValue(AttributeValue.TypeCode.Byte).AsByte : _PH.GetValue().AsByte; }
            set { if(_PH != null) _PH.SetValue( new AttributeValue(value)); }
		}
		/// <summary>
		/// Read-only, unlike the others; nothing here writes this signal.
		/// </summary>
		public bool Start
		{
            get { return _Start == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Start.GetValue().AsBoolean; }
		}
		/// <summary>
		/// Process reads this to choose a location event; only 7 through 14 produce one.
		/// </summary>
		public byte Level
		{
            get { return _Level == null ? new AttributeValue(AttributeValue.TypeCode.Byte).AsByte : _Level.GetValue().AsByte; }
            set { if(_Level != null) _Level.SetValue( new AttributeValue(value)); }
		}
		public bool Flash
		{
            get { return _Flash == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Flash.GetValue().AsBoolean; }
            set { if(_Flash != null) _Flash.SetValue( new AttributeValue(value)); }
		}
		/// <summary>
		/// isRun is read and written only under _runLock, while isStop is written by _StopUserCode
		/// and _StartUserCode and polled by Process without the lock.
		/// </summary>
		private bool isRun = false;
		private bool isStop = false;
		private readonly object _runLock = new object();
		/// <summary>
		/// Full run sleeps 1+3+1+3+2+1+5+1+30+3 = 50 s and toggles Flash five times, so Flash ends
		/// opposite to its starting value.
		/// </summary>
		private void Process()
        {
            // FIRE and SP are raised before the first isStop check, so a stop during the first 5 s
            // still lets both be set.
            Thread.Sleep(1000);
            FIRE = true;
            Thread.Sleep(3000);
            SP = true;
            Thread.Sleep(1000);
            // Early returns leave every output already raised as it is; they stay that way until
            // _StartUserCode resets them on the next load.
            if (isStop)
                return;
            Flash = !Flash;
            HF = true;
            // Levels pair up onto four messages: 7 and 8, 9 and 10, 11 and 12, 13 and 14 each send
            // the same text at priority 1000; any other Level sends no location event.
            if (Level == 7)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №1 левое крыло" );
            if (Level == 8)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №1 левое крыло");
            if (Level == 9)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №2 левое крыло");
            if (Level == 10)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №2 левое крыло");
            if (Level == 11)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №1 правое крыло");
            if (Level == 12)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №1 правое крыло");
            if (Level == 13)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №2 правое крыло");
            if (Level == 14)
                AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.RecoveredOffScaleSystemFault, 1000,
                    "Возгорание на этаже №2 правое крыло");
            // Sent regardless of Level, after the location event if there was one.
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.SystemDeviation, 700,
                "Сработал сигнализатор потока жидкости" );
            Thread.Sleep(3000);
            if (isStop)
                return;
            Flash = !Flash;
            HP1_2 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.SystemDeviation, 700,
                "Сработал сигнализатор давления" );
            Thread.Sleep(2000);
            if (isStop)
                return;
            // Chained assignment writes true to HPM2 first and then to HPM1.
            HPM1 = HPM2 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.MultistateSystemFault, 500,
                "Сработали электроконтактные манометры НМР1 и НМР2" );
            Thread.Sleep(1000);
            if (isStop)
                return;            
            PH = 1;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.SystemDeviation, 700,
                "Рабочий пожарный насос - запуск" );
            // Sleeping in 1 s slices with a check before each one lets a stop end this 5 s wait
            // within about a second.
            for (int i = 0; i < 5; i++)
            {
                if (isStop)
                    return;
                Thread.Sleep(1000);
            }
            // No isStop check between here and the next loop, so HPM3, the Flash toggle and PH = 2
            // are written even if a stop arrives during this stretch.
            HPM3 = true;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.MultistateSystemFault, 500,
                "Сработал электроконтактный манометр НМР3" );
            Thread.Sleep(1000);
            Flash = !Flash;
            PH = 2;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.SystemEvent, 200,
                "Рабочий пожарный насос - работа" );
            // Ten 3 s slices make a 30 s run phase, with a stop seen at most one slice late.
            for (int i = 0; i < 10; i++)
            {
                if (isStop)
                    return;
                Thread.Sleep(3000);
            }
            // Past the last check, the remaining steps always run to the end: FIRE drops, then
            // after 3 s the other outputs clear in reverse order of raising.
            Flash = !Flash;
            FIRE = false;
            Thread.Sleep(3000);
            HPM3 = false;
            PH = 0;
            HPM1 = HPM2 = false;
            HP1_2 = false;
            HF = false;
            SP = false;
            AlarmServiceHelper.SendUserEvent(Client, "Tag", "Attribute", Krug.ObjectModel.AlarmServiceInterfaces.NotificationCategoryType.SystemEvent, 200,
                "Возврат оборудования в норму" );
            Flash = !Flash;
        }
		/// <summary>
		/// Binding must finish before _StartUserCode, because the resets write through the bound
		/// values that are resolved here.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_FIRE = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fd03243c-92ef-47c9-ad07-d055bd639f50"));
			_SP = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a27b3c6c-8d84-43fc-b555-dcc0f5916e15"));
			_HF = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("23898c37-b335-4746-b955-218a3efe12a0"));
			_HP1_2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9e5d27b6-bf94-409b-9bb7-a075ea8143b6"));
			_HPM1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7d953b44-81e0-41ff-a11f-824110df46a6"));
			_HPM2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("70b757b2-dce6-4134-8682-396ff05125f6"));
			_HPM3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0fe61580-8174-4586-ac0c-9876b3763f9e"));
			_PH = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3328e969-04a8-49b0-89cb-dda8759d5aa5"));
			_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("53b1b851-05f8-4443-aa09-b24c9aa62d93"));
			_Level = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("112c418f-ef58-42c4-ae9b-1f483a725423"));
			_Flash = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("24b314f3-7e5d-4b63-9ed0-58ab62051a3f"));
			// Only arguments flagged IsStartScript that also have a binding are subscribed; _Stop
			// rechecks the same two conditions so each Advise gets a matching Unadvise.
			if( Module.ArgumentEngine.GetArgument(new Guid("fd03243c-92ef-47c9-ad07-d055bd639f50")).IsStartScript && _FIRE != null)
				_FIRE.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("a27b3c6c-8d84-43fc-b555-dcc0f5916e15")).IsStartScript && _SP != null)
				_SP.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("23898c37-b335-4746-b955-218a3efe12a0")).IsStartScript && _HF != null)
				_HF.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("9e5d27b6-bf94-409b-9bb7-a075ea8143b6")).IsStartScript && _HP1_2 != null)
				_HP1_2.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("7d953b44-81e0-41ff-a11f-824110df46a6")).IsStartScript && _HPM1 != null)
				_HPM1.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("70b757b2-dce6-4134-8682-396ff05125f6")).IsStartScript && _HPM2 != null)
				_HPM2.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("0fe61580-8174-4586-ac0c-9876b3763f9e")).IsStartScript && _HPM3 != null)
				_HPM3.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("3328e969-04a8-49b0-89cb-dda8759d5aa5")).IsStartScript && _PH != null)
				_PH.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("53b1b851-05f8-4443-aa09-b24c9aa62d93")).IsStartScript && _Start != null)
				_Start.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("112c418f-ef58-42c4-ae9b-1f483a725423")).IsStartScript && _Level != null)
				_Level.Advise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("24b314f3-7e5d-4b63-9ed0-58ab62051a3f")).IsStartScript && _Flash != null)
				_Flash.Advise(this);
			_StartUserCode();
		}
		/// <summary>
		/// _StopUserCode runs first so a running Process sees isStop at its next check; nothing
		/// waits for the thread, so Process may still write after this returns.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if( Module.ArgumentEngine.GetArgument(new Guid("fd03243c-92ef-47c9-ad07-d055bd639f50")).IsStartScript && _FIRE != null)
				_FIRE.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("a27b3c6c-8d84-43fc-b555-dcc0f5916e15")).IsStartScript && _SP != null)
				_SP.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("23898c37-b335-4746-b955-218a3efe12a0")).IsStartScript && _HF != null)
				_HF.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("9e5d27b6-bf94-409b-9bb7-a075ea8143b6")).IsStartScript && _HP1_2 != null)
				_HP1_2.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("7d953b44-81e0-41ff-a11f-824110df46a6")).IsStartScript && _HPM1 != null)
				_HPM1.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("70b757b2-dce6-4134-8682-396ff05125f6")).IsStartScript && _HPM2 != null)
				_HPM2.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("0fe61580-8174-4586-ac0c-9876b3763f9e")).IsStartScript && _HPM3 != null)
				_HPM3.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("3328e969-04a8-49b0-89cb-dda8759d5aa5")).IsStartScript && _PH != null)
				_PH.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("53b1b851-05f8-4443-aa09-b24c9aa62d93")).IsStartScript && _Start != null)
				_Start.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("112c418f-ef58-42c4-ae9b-1f483a725423")).IsStartScript && _Level != null)
				_Level.Unadvise(this);
			if( Module.ArgumentEngine.GetArgument(new Guid("24b314f3-7e5d-4b63-9ed0-58ab62051a3f")).IsStartScript && _Flash != null)
				_Flash.Unadvise(this);
		}
		/// <summary>
		/// Clearing isStop lets a reload after _Stop run a full sequence again; Level, Flash and
		/// Start are not reset here.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
                // Resets FIRE through PH to false or 0, which also clears outputs left raised by a
                // stopped run.
                isStop = false;
                FIRE = false;
                SP = false;
                HF = false;
                HP1_2 = false;
                HPM1 = false;
                HPM2 = false;
                HPM3 = false;
                PH = 0;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		private void _StopUserCode()
		{
			try
			{
                isStop = true;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// A change on any advised signal starts a Process thread only when no sequence is
		/// already running; changes during a running sequence are ignored.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
                // Check and set happen under one lock, so of two concurrent notifications only one
                // launches a thread.
                lock (_runLock)
                {
                    if (isRun)
                        return;
                    isRun = true;
                }
                // The finally clears isRun whether Process completes, returns early or throws, so
                // the next notification can start a new run; the thread is foreground because
                // IsBackground is not set.
                Thread tr = new Thread(() => { try { Process(); } catch(Exception ex) { Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); } finally { lock (_runLock) { isRun = false; } } });
                tr.Start();
			}
			catch(Exception ex)
			{
				// Clears the flag when creating or starting the thread fails, so a failed launch
				// does not block later notifications.
				lock (_runLock) { isRun = false; }
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
