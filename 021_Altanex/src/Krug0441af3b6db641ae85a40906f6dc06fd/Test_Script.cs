/*
 * Four independent script loaders, each in its own namespace, look up bound values by Guid through
 * the module's argument engine and react when those values change. A caller hands each loader a
 * ScriptModule through _KrugScriptLoad, which stores the module and its client, resolves the
 * BoundValue fields, subscribes this object as the change callback for arguments flagged
 * IsStartScript, and then runs the start hook. Change notifications arrive in OnAttributeChanged,
 * which reads current values through the properties and then does one of three things: it sends an
 * alarm-service event carrying Name, it writes the OR of five inputs into a sixth value, or it
 * clears nine outputs. _Stop runs the stop hook and then removes the same subscriptions, so it
 * must follow _KrugScriptLoad. Properties tolerate an unresolved binding by returning a default
 * reading and ignoring writes, and exceptions in hooks and handlers are logged as warnings rather
 * than propagated.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Krug0441af3b6db641ae85a40906f6dc06fd
{ 
	/// <summary>
	/// Turns each change of a bound boolean into an alarm-service event carrying the bound Name.
	/// Deriving from MarshalByRefObject lets callers in another application domain reach the
	/// instance through a proxy instead of a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Module client cast to ScriptDescriptor; passed as the first argument of every SendEvent
		/// call in OnAttributeChanged.
		/// </summary>
		ScriptDescriptor Client;
		/// <summary>
		/// Kept so _Stop can query the same argument engine used at load time; it stays null until
		/// _KrugScriptLoad runs.
		/// </summary>
		ScriptModule Module;
		
		/// <summary>
		/// When the Guid did not resolve to a binding, the getter returns the string reading of a
		/// fresh String-typed AttributeValue instead of throwing, and the setter does nothing.
		/// </summary>
		public string Name { get { return _Name == null ? new AttributeValue(AttributeValue.TypeCode.String).AsString : _Name.GetValue().AsString; } set { if (_Name != null) _Name.SetValue(new AttributeValue(value)); } }
		/// <summary>
		/// Read on every access rather than cached, so OnAttributeChanged sees the value current at
		/// the moment of the callback.
		/// </summary>
		public bool Value { get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; } }
		/// <summary>
		/// Either binding may be null when GetBoundValue finds nothing for its Guid; every use in
		/// this class checks for that first.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Name;
		Krug.Tools.Binding.BoundValue _Value;
		
		
		/// <summary>
		/// Order matters here: Module must be set before the lookups, and the bindings must be
		/// resolved before subscribing, because Advise is only called on the ones that are not
		/// null.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// Throws InvalidCastException if the client is not a ScriptDescriptor, which ends the
			// load before any subscription is made.
			this.Client = (ScriptDescriptor)module.Client;
			// The argument engine must be an ArgumentEngineWithBoundValues, or this cast throws
			// and nothing is subscribed.
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("b09afdb0-7b2a-4d20-b4a6-f79c20ec02e0") );
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("3bb7c769-ba96-47dc-a29c-5c92fb567a72") );
			// Subscribes only when the argument is flagged IsStartScript and its binding resolved;
			// if both are flagged, a change to either Name or Value triggers OnAttributeChanged.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("b09afdb0-7b2a-4d20-b4a6-f79c20ec02e0") ).IsStartScript && _Name != null) _Name.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("3bb7c769-ba96-47dc-a29c-5c92fb567a72") ).IsStartScript && _Value != null) _Value.Advise( this );
			// Runs only after every eligible binding has been subscribed.
			_StartUserCode();
		}
		
		/// <summary>
		/// Precondition: _KrugScriptLoad must already have run, because Module is dereferenced here
		/// and is otherwise null.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Repeats the exact conditions used for Advise, so only subscriptions that were made
			// are removed, provided the IsStartScript flags have not changed since load.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("b09afdb0-7b2a-4d20-b4a6-f79c20ec02e0") ).IsStartScript && _Name != null) _Name.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("3bb7c769-ba96-47dc-a29c-5c92fb567a72") ).IsStartScript && _Value != null) _Value.Unadvise( this );
		}
		
		/// <summary>
		/// Start hook; its catch logs any exception as a warning so a failure here does not escape
		/// _KrugScriptLoad.
		/// </summary>
		void _StartUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		/// <summary>
		/// Stop hook, called before unsubscribing; because its exceptions are logged and not
		/// rethrown, the Unadvise calls in _Stop still run.
		/// </summary>
		void _StopUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		/// <summary>
		/// The sender is not examined, so every subscribed binding triggers the same logic, based
		/// on the current Value.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// Example: Value reads true, so SendEvent gets code 45; reads false, so it gets
				// 46. Name is read at this moment and comes back as the default string if _Name
				// did not resolve.
				if (Value)
{
	AlarmServiceHelper.SendEvent(this.Client, this.Name, "", 45);
}
else
{
	AlarmServiceHelper.SendEvent(this.Client, this.Name, "", 46);
}

			}
			catch (Exception e)
			{
				// Exceptions from SendEvent or from the property reads are logged as warnings and
				// swallowed, so a failing notification does not reach whoever raised the change.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
namespace Krug2647c1ae3abf4317960e9dec3b231d2c
{ 
	/// <summary>
	/// Keeps Value5 equal to the logical OR of Value through Value4, recomputed whenever a
	/// subscribed binding changes.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, IStandartScript
	{
		ScriptDescriptor Client;
		ScriptModule Module;
		
		/// <summary>
		/// Inputs Value to Value4 are read-only; an unresolved binding reads as the boolean of a
		/// fresh Boolean-typed AttributeValue.
		/// </summary>
		public bool Value { get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; } }
		public bool Value1 { get { return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; } }
		public bool Value2 { get { return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; } }
		public bool Value3 { get { return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; } }
		public bool Value4 { get { return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; } }
		/// <summary>
		/// Value5 is the only writable property in this class; a write is dropped if _Value5 did
		/// not resolve.
		/// </summary>
		public bool Value5 { get { return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; } set { if (_Value5 != null) _Value5.SetValue(new AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;
		Krug.Tools.Binding.BoundValue _Value1;
		Krug.Tools.Binding.BoundValue _Value2;
		Krug.Tools.Binding.BoundValue _Value3;
		Krug.Tools.Binding.BoundValue _Value4;
		Krug.Tools.Binding.BoundValue _Value5;
		
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			this.Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("e4955685-e65e-4427-91fe-350cbea6ce0e") );
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25") );
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("47097c27-e3c8-4fa5-9674-62a9726423c5") );
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("8e14eff6-4e60-430d-9920-ec785391d229") );
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("cb41d711-4390-42cf-98d2-9ac39d08280b") );
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9") );
			// Each input is subscribed on its own terms; an input whose argument is not flagged
			// IsStartScript still feeds the OR but does not cause a recomputation when it changes.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e4955685-e65e-4427-91fe-350cbea6ce0e") ).IsStartScript && _Value != null) _Value.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25") ).IsStartScript && _Value1 != null) _Value1.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("47097c27-e3c8-4fa5-9674-62a9726423c5") ).IsStartScript && _Value2 != null) _Value2.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("8e14eff6-4e60-430d-9920-ec785391d229") ).IsStartScript && _Value3 != null) _Value3.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("cb41d711-4390-42cf-98d2-9ac39d08280b") ).IsStartScript && _Value4 != null) _Value4.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9") ).IsStartScript && _Value5 != null) _Value5.Advise( this );
			_StartUserCode();
		}
		
		/// <summary>
		/// Same precondition as the other loaders: Module must have been set by _KrugScriptLoad.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Removes subscriptions under the same conditions that created them in
			// _KrugScriptLoad.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e4955685-e65e-4427-91fe-350cbea6ce0e") ).IsStartScript && _Value != null) _Value.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25") ).IsStartScript && _Value1 != null) _Value1.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("47097c27-e3c8-4fa5-9674-62a9726423c5") ).IsStartScript && _Value2 != null) _Value2.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("8e14eff6-4e60-430d-9920-ec785391d229") ).IsStartScript && _Value3 != null) _Value3.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("cb41d711-4390-42cf-98d2-9ac39d08280b") ).IsStartScript && _Value4 != null) _Value4.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9") ).IsStartScript && _Value5 != null) _Value5.Unadvise( this );
		}
		
		/// <summary>
		/// Start hook; exceptions are logged as warnings, not propagated to _KrugScriptLoad.
		/// </summary>
		void _StartUserCode()
		{
			try
			{
				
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
				
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		/// <summary>
		/// Recomputes from all five inputs rather than from the sender, so the output is right
		/// whichever binding fired.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// By De Morgan this is Value || Value1 || Value2 || Value3 || Value4. Example:
				// only Value2 true makes the inner AND false, its negation true, so Value5 becomes
				// true; all five false gives false. Value5 is written on every call, even when the
				// result is unchanged.
				if(!(!Value && !Value1 && !Value2 && !Value3 && !Value4)) {Value5=true;} else {Value5=false;}


			}
			catch (Exception e)
			{
				// A failing read or write is logged here, leaving Value5 at whatever it held
				// before.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
namespace Krug8bb24802409c4f9b9b3e8f8b481613fb
{ 
	/// <summary>
	/// Same shape as the first loader, bound to its own Name and Value arguments and sending codes
	/// 7 and 8 instead.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, IStandartScript
	{
		ScriptDescriptor Client;
		ScriptModule Module;
		
		public string Name { get { return _Name == null ? new AttributeValue(AttributeValue.TypeCode.String).AsString : _Name.GetValue().AsString; } set { if (_Name != null) _Name.SetValue(new AttributeValue(value)); } }
		public bool Value { get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; } }
		Krug.Tools.Binding.BoundValue _Name;
		Krug.Tools.Binding.BoundValue _Value;
		
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			this.Client = (ScriptDescriptor)module.Client;
			// Guids differ from the first loader's, so the two instances bind to separate
			// arguments.
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("d69ff525-012c-4624-aa68-b4d946a1df3a") );
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("2d60367f-cbd3-48c0-ad8f-49d681ed817b") );
			// Subscribes only flagged, resolved bindings; a Name change also triggers an event
			// when its argument is flagged.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("d69ff525-012c-4624-aa68-b4d946a1df3a") ).IsStartScript && _Name != null) _Name.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("2d60367f-cbd3-48c0-ad8f-49d681ed817b") ).IsStartScript && _Value != null) _Value.Advise( this );
			_StartUserCode();
		}
		
		/// <summary>
		/// Must follow _KrugScriptLoad; runs the stop hook first, then unsubscribes.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument( new System.Guid("d69ff525-012c-4624-aa68-b4d946a1df3a") ).IsStartScript && _Name != null) _Name.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("2d60367f-cbd3-48c0-ad8f-49d681ed817b") ).IsStartScript && _Value != null) _Value.Unadvise( this );
		}
		
		void _StartUserCode()
		{
			try
			{
				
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
				
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// Example: Value reads true, so SendEvent gets code 7; reads false, so it gets 8,
				// both with the current Name.
				if (Value)
{
	AlarmServiceHelper.SendEvent(this.Client, this.Name, "", 7);
}
else
{
	AlarmServiceHelper.SendEvent(this.Client, this.Name, "", 8);
}

			}
			catch (Exception e)
			{
				// Send failures are logged as warnings and not rethrown to the notifier.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
namespace Krugbb2c6fb00b944db48d53e58ef3956cce
{ 
	/// <summary>
	/// Writes false to nine boolean outputs whenever any subscribed binding changes.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, IStandartScript
	{
		ScriptDescriptor Client;
		ScriptModule Module;
		
		/// <summary>
		/// Value is only a trigger: OnAttributeChanged never reads its content.
		/// </summary>
		public bool Value { get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; } }
		/// <summary>
		/// Value1 to Value9 are writable; each write is skipped when its binding did not resolve.
		/// </summary>
		public bool Value1 { get { return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; } set { if (_Value1 != null) _Value1.SetValue(new AttributeValue(value)); } }
		public bool Value2 { get { return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; } set { if (_Value2 != null) _Value2.SetValue(new AttributeValue(value)); } }
		public bool Value3 { get { return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; } set { if (_Value3 != null) _Value3.SetValue(new AttributeValue(value)); } }
		public bool Value4 { get { return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; } set { if (_Value4 != null) _Value4.SetValue(new AttributeValue(value)); } }
		public bool Value5 { get { return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; } set { if (_Value5 != null) _Value5.SetValue(new AttributeValue(value)); } }
		public bool Value6 { get { return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; } set { if (_Value6 != null) _Value6.SetValue(new AttributeValue(value)); } }
		public bool Value7 { get { return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; } set { if (_Value7 != null) _Value7.SetValue(new AttributeValue(value)); } }
		public bool Value8 { get { return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; } set { if (_Value8 != null) _Value8.SetValue(new AttributeValue(value)); } }
		public bool Value9 { get { return _Value9 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value9.GetValue().AsBoolean; } set { if (_Value9 != null) _Value9.SetValue(new AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;
		Krug.Tools.Binding.BoundValue _Value1;
		Krug.Tools.Binding.BoundValue _Value2;
		Krug.Tools.Binding.BoundValue _Value3;
		Krug.Tools.Binding.BoundValue _Value4;
		Krug.Tools.Binding.BoundValue _Value5;
		Krug.Tools.Binding.BoundValue _Value6;
		Krug.Tools.Binding.BoundValue _Value7;
		Krug.Tools.Binding.BoundValue _Value8;
		Krug.Tools.Binding.BoundValue _Value9;
		
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			this.Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c") );
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("75d772cf-995d-479b-87f1-02054d2563d6") );
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("dbdfb46d-c31d-4d07-b661-58297cd4effb") );
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("478f72ec-87d7-49c6-9409-71cd6d5ad10f") );
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("a5f0bdc9-54c4-4686-aee9-95c723d32aec") );
			_Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("a5ae0f01-58a2-44e4-8999-eadfc283708c") );
			_Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("e2a5d463-00bd-4fa0-9d5a-e439b98f21b6") );
			_Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("f22f2037-f370-48e1-9007-9eba910c584e") );
			_Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("94a3cdfa-40ee-434a-a885-895263dececd") );
			_Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new System.Guid("ffdad569-a794-4051-97d8-80bff3a629d3") );
			// All ten bindings can be subscribed; any flagged, resolved one triggers the reset.
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c") ).IsStartScript && _Value != null) _Value.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("75d772cf-995d-479b-87f1-02054d2563d6") ).IsStartScript && _Value1 != null) _Value1.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("dbdfb46d-c31d-4d07-b661-58297cd4effb") ).IsStartScript && _Value2 != null) _Value2.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("478f72ec-87d7-49c6-9409-71cd6d5ad10f") ).IsStartScript && _Value3 != null) _Value3.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a5f0bdc9-54c4-4686-aee9-95c723d32aec") ).IsStartScript && _Value4 != null) _Value4.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a5ae0f01-58a2-44e4-8999-eadfc283708c") ).IsStartScript && _Value5 != null) _Value5.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e2a5d463-00bd-4fa0-9d5a-e439b98f21b6") ).IsStartScript && _Value6 != null) _Value6.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("f22f2037-f370-48e1-9007-9eba910c584e") ).IsStartScript && _Value7 != null) _Value7.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("94a3cdfa-40ee-434a-a885-895263dececd") ).IsStartScript && _Value8 != null) _Value8.Advise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("ffdad569-a794-4051-97d8-80bff3a629d3") ).IsStartScript && _Value9 != null) _Value9.Advise( this );
			_StartUserCode();
		}
		
		/// <summary>
		/// Must follow _KrugScriptLoad, since Module is used to recheck each IsStartScript flag.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c") ).IsStartScript && _Value != null) _Value.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("75d772cf-995d-479b-87f1-02054d2563d6") ).IsStartScript && _Value1 != null) _Value1.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("dbdfb46d-c31d-4d07-b661-58297cd4effb") ).IsStartScript && _Value2 != null) _Value2.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("478f72ec-87d7-49c6-9409-71cd6d5ad10f") ).IsStartScript && _Value3 != null) _Value3.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a5f0bdc9-54c4-4686-aee9-95c723d32aec") ).IsStartScript && _Value4 != null) _Value4.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("a5ae0f01-58a2-44e4-8999-eadfc283708c") ).IsStartScript && _Value5 != null) _Value5.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("e2a5d463-00bd-4fa0-9d5a-e439b98f21b6") ).IsStartScript && _Value6 != null) _Value6.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("f22f2037-f370-48e1-9007-9eba910c584e") ).IsStartScript && _Value7 != null) _Value7.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("94a3cdfa-40ee-434a-a885-895263dececd") ).IsStartScript && _Value8 != null) _Value8.Unadvise( this );
			if (Module.ArgumentEngine.GetArgument( new System.Guid("ffdad569-a794-4051-97d8-80bff3a629d3") ).IsStartScript && _Value9 != null) _Value9.Unadvise( this );
		}
		
		/// <summary>
		/// Start hook; exceptions are logged as warnings and not propagated.
		/// </summary>
		void _StartUserCode()
		{
			try
			{
				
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
				
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		/// <summary>
		/// The sender is ignored; every trigger writes false to all nine outputs, regardless of
		/// their current state or which binding fired.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// Writes go in order from Value1 to Value9; if one throws, the later ones are
				// skipped and the exception is logged below.
				Value1=false;
Value2=false;
Value3=false;
Value4=false;
Value5=false;
Value6=false;
Value7=false;
Value8=false;
Value9=false;

			}
			catch (Exception e)
			{
				// Logged as a warning and swallowed, so a partial reset is not reported to the
				// notifier.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
