/*
 * Turns one boolean bound value into alarm events. When the host loads the script, the class looks
 * up two bound values by argument Guid and subscribes itself to those flagged IsStartScript. From
 * then on, each change notification re-reads Value and, while it is true, sends a KeyAP alarm
 * event tagged with the PD1 text. _KrugScriptLoad must run before _Stop, since _Stop dereferences
 * Module and would throw NullReferenceException while it is still null.
 */
using System;
using System.Diagnostics;

namespace Krug7dc373d428964d04aa1801d590b9b670
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		Krug.Tools.Scripting.ScriptModule Module = null;
		
		Krug.Tools.Binding.BoundValue _PD1 = null;
		Krug.Tools.Binding.BoundValue _Value = null;
		
		public string PD1
		{ 
			get 
			{
				// With no bound value, this returns the string form of a fresh String-typed
				// AttributeValue instead of throwing.
				if (_PD1 == null)
					return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.String )).AsString;
				return _PD1.GetValue().AsString;
			}
			set 
			{
				// Writes are dropped silently when the argument has no bound value.
				if (_PD1 != null)
					_PD1.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool Value
		{ 
			get 
			{
				if (_Value == null)
					return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.Boolean )).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module )
		{
			Module = module;
			
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			// The cast throws InvalidCastException if the argument engine is not an
			// ArgumentEngineWithBoundValues; a null lookup result is tolerated because every
			// accessor checks for it.
			_PD1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("e8acca84-2983-49f0-a2b9-b89f229e7f19"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("20b4c953-1578-4133-8c9b-da639d876c93"));
			
			// Only arguments flagged IsStartScript get this object as a change callback; the
			// others are read on demand but never trigger OnAttributeChanged.
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("e8acca84-2983-49f0-a2b9-b89f229e7f19")).IsStartScript)
				if (_PD1 != null)
					_PD1.Advise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("20b4c953-1578-4133-8c9b-da639d876c93")).IsStartScript)
				if (_Value != null)
					_Value.Advise(this);
			
			_StartUserCode();
		}
		public void _Stop()
		{
			// User stop code runs first, then subscriptions are removed under exactly the tests
			// used when they were added.
			_StopUserCode();
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("e8acca84-2983-49f0-a2b9-b89f229e7f19")).IsStartScript)
				if (_PD1 != null)
					_PD1.Unadvise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("20b4c953-1578-4133-8c9b-da639d876c93")).IsStartScript)
				if (_Value != null)
					_Value.Unadvise(this);
		}
		void _StartUserCode()
		{
			try
			{
				// Start of your code
				
				// End of your code
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		void _StopUserCode()
		{
			try
			{
				// Start of your code
				
				// End of your code
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		/// <summary>
		/// The sender is not inspected, so a change to either advised value re-evaluates Value, and
		/// while Value stays true each such change sends another KeyAP event.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try
			{
				// Start of your code
				if (Value)
				{
					// Вкл. прот. АЗ
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(
						Client,PD1,"",
						(int)Krug.ObjectModel.AlarmServiceInterfaces.AlarmEventType.KeyAP); // добавление аварийного события - Вкл.прот. АЗ
				}
				// End of your code
			}
			catch (Exception e)
			{
				// Failures, including those from SendEvent, are logged at Warning level with event
				// id 0 and swallowed, so the notification returns normally.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
