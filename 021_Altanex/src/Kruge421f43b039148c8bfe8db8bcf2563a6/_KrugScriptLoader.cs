/*
 * Reports one boolean condition to the alarm service in both directions. After _KrugScriptLoad
 * looks up two bound values by Guid and subscribes to those flagged IsStartScript, each change
 * notification sends an ErrorReading event when Value is true. When Value is false, it sends a
 * NormalState event instead, and either event is tagged with the PD1 text. _Stop undoes the
 * subscriptions and must follow a load, since it dereferences Module. Exceptions in the user-code
 * blocks are logged as warnings and not rethrown.
 */
using System;
using System.Diagnostics;

namespace Kruge421f43b039148c8bfe8db8bcf2563a6
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		Krug.Tools.Scripting.ScriptModule Module = null;
		
		Krug.Tools.Binding.BoundValue _PD1 = null;
		Krug.Tools.Binding.BoundValue _Value = null;
		
		/// <summary>
		/// Read-only; with no bound value it falls back to the string of a default String-typed
		/// AttributeValue.
		/// </summary>
		public string PD1
		{ 
			get 
			{
				if (_PD1 == null)
					return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.String )).AsString;
				return _PD1.GetValue().AsString;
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
			// The cast throws InvalidCastException for an engine without bound values; a null
			// lookup result is handled by the getters.
			_PD1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("516a2770-f169-4080-acae-0795f7944e81"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("c527d1eb-0f87-465a-9a6e-a79f7dea4850"));
			
			// A value gets this object as callback only if its argument is IsStartScript and the
			// bound value exists.
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("516a2770-f169-4080-acae-0795f7944e81")).IsStartScript)
				if (_PD1 != null)
					_PD1.Advise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("c527d1eb-0f87-465a-9a6e-a79f7dea4850")).IsStartScript)
				if (_Value != null)
					_Value.Advise(this);
			
			_StartUserCode();
		}
		public void _Stop()
		{
			// Stop code runs first; the unadvise tests mirror the advise tests in _KrugScriptLoad.
			_StopUserCode();
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("516a2770-f169-4080-acae-0795f7944e81")).IsStartScript)
				if (_PD1 != null)
					_PD1.Unadvise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("c527d1eb-0f87-465a-9a6e-a79f7dea4850")).IsStartScript)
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
		/// Exactly one event is sent per notification, chosen only by Value; because sender is
		/// ignored, a change to PD1 alone also sends an event reflecting the current Value.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try
			{
				// Start of your code
				if (Value)
				{
					// Выход за ВПГр
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(
						Client,PD1,"",
						(int)Krug.ObjectModel.AlarmServiceInterfaces.AlarmEventType.ErrorReading); // добавление аварийного события - выход за ВПГр
				}
				else
				{
					// Нормальное состояние
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(
						Client,PD1,"",
						(int)Krug.ObjectModel.AlarmServiceInterfaces.AlarmEventType.NormalState); // добавление информационого события -  нормальное состояние
				}
				// End of your code
			}
			catch (Exception e)
			{
				// Failures, including those from SendEvent, are logged with event id 0 at Warning
				// level and swallowed.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
