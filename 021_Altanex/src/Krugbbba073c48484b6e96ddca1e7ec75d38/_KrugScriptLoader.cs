/*
 * Forwards a boolean bound value to the alarm service. After the host calls _KrugScriptLoad, the
 * class fetches two bound values by argument Guid and advises itself on those whose arguments are
 * IsStartScript. Every later change notification checks Value and, when it is true, sends an
 * EventPushCAB event carrying the PD1 text. _Stop reverses the subscriptions and needs a prior
 * load, because it reads Module.
 */
using System;
using System.Diagnostics;

namespace Krugbbba073c48484b6e96ddca1e7ec75d38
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
				// A missing bound value yields the string of a default String-typed AttributeValue
				// rather than an exception.
				if (_PD1 == null)
					return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.String )).AsString;
				return _PD1.GetValue().AsString;
			}
			set 
			{
				// Ignored without error when no bound value was found.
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
			// Throws InvalidCastException if the engine is of another type; null results are
			// allowed and handled by the accessors.
			_PD1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("2460c2ac-d09c-4c75-bce2-2904c903923e"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)
			        Module.ArgumentEngine).GetBoundValue(new System.Guid("d7be125e-15c9-45c7-b407-674fd9be6c03"));
			
			// Advising happens per argument and only when IsStartScript is set and the bound value
			// exists.
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("2460c2ac-d09c-4c75-bce2-2904c903923e")).IsStartScript)
				if (_PD1 != null)
					_PD1.Advise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("d7be125e-15c9-45c7-b407-674fd9be6c03")).IsStartScript)
				if (_Value != null)
					_Value.Advise(this);
			
			_StartUserCode();
		}
		public void _Stop()
		{
			// Stop code runs before unadvising, and the same IsStartScript and null tests ensure
			// only values advised at load are released.
			_StopUserCode();
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("2460c2ac-d09c-4c75-bce2-2904c903923e")).IsStartScript)
				if (_PD1 != null)
					_PD1.Unadvise(this);
			
			if(Module.ArgumentEngine.GetArgument
			   (new System.Guid("d7be125e-15c9-45c7-b407-674fd9be6c03")).IsStartScript)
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
		/// Because sender is ignored, any advised change, including one to PD1 alone, sends an
		/// event whenever Value is currently true; a false Value sends nothing.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try
			{
				// Start of your code
				if (Value)
				{
					// КАБ квитирован
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(
						Client,PD1,"",
						(int)Krug.ObjectModel.AlarmServiceInterfaces.AlarmEventType.EventPushCAB); // добавление аварийного события - квитирование КАБ
				}
				// End of your code
			}
			catch (Exception e)
			{
				// Exceptions are traced as warnings with event id 0 and not rethrown.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
