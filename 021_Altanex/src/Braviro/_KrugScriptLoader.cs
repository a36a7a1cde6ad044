/*
 * Drives a boolean output as the OR of two boolean inputs, all held as bound values from the
 * module's argument engine. On load the three values are looked up by fixed identifiers and this
 * object is advised of changes on each start-script argument; _Stop reverses that. Each change
 * notification writes the recomputed OR to the output.
 */
#pragma warning disable 1591
namespace Braviro
{ 
	using System;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.GraphLayout;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;
	using Krug.Objects.Oilstore;
	using Krug.Client.Scripting;
	using Krug.Client.Oilstore;
			
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				// When the input is not bound, the getter falls back to the default of a fresh
				// Boolean AttributeValue.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value1;
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value2;
		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
			set
			{
				// With no bound output the assignment does nothing.
				if (_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Requires the engine to be an ArgumentEngineWithBoundValues; any other type makes
			// this cast throw.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ef3f3c71-d6cc-442f-8282-9d44c03c06e4"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("46668136-fa7d-4c3d-af1b-e465a3466991"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("33f702a9-2d69-4e97-9baa-f293bd952e80"));
			// Advise needs both the start-script flag and a bound value, and _Stop tests the
			// identical pair before Unadvise, keeping the two balanced.
			if (Module.ArgumentEngine.GetArgument(new Guid("ef3f3c71-d6cc-442f-8282-9d44c03c06e4")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("46668136-fa7d-4c3d-af1b-e465a3466991")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("33f702a9-2d69-4e97-9baa-f293bd952e80")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			// User start code runs only after every subscription is made.
			_StartUserCode();
		}
		public void _Stop()
		{
			// Stopping user code precedes unsubscribing.
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("ef3f3c71-d6cc-442f-8282-9d44c03c06e4")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("46668136-fa7d-4c3d-af1b-e465a3466991")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("33f702a9-2d69-4e97-9baa-f293bd952e80")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		public void OnAttributeChanged(BoundValue  sender)
		{
			try
			{
				// Whichever input fired, both are reread; || skips Value1 once Value is true.
				// Example: true and false gives Value2 true.
				if (Value || Value1)
				{
					Value2 = true;
				}
				else
				{
					Value2 = false;
				}
			}
			catch (Exception exc)
			{
				// Exceptions are logged at warning level and go no further.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
	} 
}
