/*
 * Keeps a boolean output equal to the OR of two boolean inputs, all three bound through the script
 * module's argument engine. Loading resolves the three bound values by fixed identifiers and
 * subscribes this object to change notifications for each argument flagged as start-script.
 * Stopping unsubscribes under the same conditions, and every notification recomputes the output.
 */
#pragma warning disable 1591
namespace Belvitix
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
				// An unbound input reads as the default of a new Boolean AttributeValue instead of
				// throwing, so the OR below still works.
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
				// A write to an unbound output is dropped without error.
				if (_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
			Client = (ScriptDescriptor)module.Client;
			// The explicit cast throws InvalidCastException if the engine has another type, and
			// loading then stops before any subscription.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("76f6e423-f89b-48ca-9044-110bf89de686"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("76cf510b-a0a2-4c3f-b9e9-69c9ee4d4a77"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("831331cb-ea53-4d89-b97e-bb1706a4d085"));
			// Subscribe only when the argument is start-script and its value is bound; _Stop
			// checks the same two conditions so each Advise gets one matching Unadvise.
			if (Module.ArgumentEngine.GetArgument(new Guid("76f6e423-f89b-48ca-9044-110bf89de686")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("76cf510b-a0a2-4c3f-b9e9-69c9ee4d4a77")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("831331cb-ea53-4d89-b97e-bb1706a4d085")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			_StartUserCode();
		}
		public void _Stop()
		{
			// User stop code runs first, while the subscriptions are still live.
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("76f6e423-f89b-48ca-9044-110bf89de686")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("76cf510b-a0a2-4c3f-b9e9-69c9ee4d4a77")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("831331cb-ea53-4d89-b97e-bb1706a4d085")).IsStartScript && _Value2 != null)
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
				// The sender is ignored and the output is rebuilt from both inputs; because ||
				// short-circuits, Value1 is not read when Value is true. Example: false and true
				// gives true, both false gives false.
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
				// Read or write failures are logged as warnings and swallowed, so they never reach
				// the notifier.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
	} 
}
