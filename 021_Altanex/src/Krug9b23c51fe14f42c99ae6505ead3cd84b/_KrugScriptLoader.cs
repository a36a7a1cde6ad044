/*
 * Binds a script instance to eighteen Boolean values supplied by its host module, and whenever one
 * of the subscribed values changes, writes false to seventeen of them. _KrugScriptLoad resolves
 * each binding by a fixed Guid through the module's argument engine. It then subscribes this
 * object to those whose argument is flagged IsStartScript, and runs the start hook. _Stop runs the
 * stop hook and then removes the same subscriptions. Change notifications arrive in
 * OnAttributeChanged, which writes through the Value1 to Value17 setters, so a binding that was
 * not found is skipped without error.
 */
using System;
using System.Runtime.InteropServices;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using System.Diagnostics;

namespace Krug9b23c51fe14f42c99ae6505ead3cd84b 
{ 
/// <summary>
/// Deriving from MarshalByRefObject lets the host call this instance through a proxy from another
/// application domain rather than through a copy. As IValueChangedCallback, it is the object passed
/// to Advise and Unadvise, so the host calls OnAttributeChanged on it.
/// </summary>
public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
{
    /// <summary>
    /// Set at load by casting the module's client to ScriptDescriptor; nothing else in this class
    /// reads it.
    /// </summary>
    Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
    /// <summary>
    /// Assigned only in _KrugScriptLoad and read again in _Stop, so _Stop requires a prior load;
    /// otherwise Module is null when its argument engine is accessed.
    /// </summary>
    Krug.Tools.Scripting.ScriptModule Module;
    /// <summary>
    /// Binding looked up by Guid at load. Every property and every Advise or Unadvise step checks
    /// it for null before use, so a binding the engine does not supply is tolerated. Unlike _Value1
    /// to _Value17, it is only read, never written.
    /// </summary>
    private Krug.Tools.Binding.BoundValue _Value;
    /// <summary>
    /// _Value1 to _Value17 follow the same pattern and are the bindings that OnAttributeChanged
    /// clears.
    /// </summary>
    private Krug.Tools.Binding.BoundValue _Value1;
    private Krug.Tools.Binding.BoundValue _Value2;
    private Krug.Tools.Binding.BoundValue _Value3;
    private Krug.Tools.Binding.BoundValue _Value4;
    private Krug.Tools.Binding.BoundValue _Value5;
    private Krug.Tools.Binding.BoundValue _Value6;
    private Krug.Tools.Binding.BoundValue _Value7;
    private Krug.Tools.Binding.BoundValue _Value8;
    private Krug.Tools.Binding.BoundValue _Value9;
    private Krug.Tools.Binding.BoundValue _Value10;
    private Krug.Tools.Binding.BoundValue _Value11;
    private Krug.Tools.Binding.BoundValue _Value12;
    private Krug.Tools.Binding.BoundValue _Value13;
    private Krug.Tools.Binding.BoundValue _Value14;
    private Krug.Tools.Binding.BoundValue _Value15;
    private Krug.Tools.Binding.BoundValue _Value16;
    private Krug.Tools.Binding.BoundValue _Value17;
    /// <summary>
    /// Read-only view of the first binding. With no binding, it converts a new Boolean-typed
    /// AttributeValue instead of reading the binding. No code in this class writes this value.
    /// </summary>
    public bool Value { get { return (_Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value.GetValue()).AsBoolean; } }
    /// <summary>
    /// Reads like Value. The setter wraps the bool in a new AttributeValue and pushes it to the
    /// binding, and does nothing when the binding is null, so a write to an unbound property is
    /// silently dropped. Value2 to Value17 repeat this exactly.
    /// </summary>
    public bool Value1 { get { return (_Value1 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value1.GetValue()).AsBoolean; } set { if (_Value1 != null)_Value1.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value2 { get { return (_Value2 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value2.GetValue()).AsBoolean; } set { if (_Value2 != null)_Value2.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value3 { get { return (_Value3 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value3.GetValue()).AsBoolean; } set { if (_Value3 != null)_Value3.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value4 { get { return (_Value4 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value4.GetValue()).AsBoolean; } set { if (_Value4 != null)_Value4.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value5 { get { return (_Value5 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value5.GetValue()).AsBoolean; } set { if (_Value5 != null)_Value5.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value6 { get { return (_Value6 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value6.GetValue()).AsBoolean; } set { if (_Value6 != null)_Value6.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value7 { get { return (_Value7 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value7.GetValue()).AsBoolean; } set { if (_Value7 != null)_Value7.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value8 { get { return (_Value8 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value8.GetValue()).AsBoolean; } set { if (_Value8 != null)_Value8.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value9 { get { return (_Value9 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value9.GetValue()).AsBoolean; } set { if (_Value9 != null)_Value9.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value10 { get { return (_Value10 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value10.GetValue()).AsBoolean; } set { if (_Value10 != null)_Value10.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value11 { get { return (_Value11 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value11.GetValue()).AsBoolean; } set { if (_Value11 != null)_Value11.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value12 { get { return (_Value12 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value12.GetValue()).AsBoolean; } set { if (_Value12 != null)_Value12.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value13 { get { return (_Value13 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value13.GetValue()).AsBoolean; } set { if (_Value13 != null)_Value13.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value14 { get { return (_Value14 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value14.GetValue()).AsBoolean; } set { if (_Value14 != null)_Value14.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value15 { get { return (_Value15 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value15.GetValue()).AsBoolean; } set { if (_Value15 != null)_Value15.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value16 { get { return (_Value16 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value16.GetValue()).AsBoolean; } set { if (_Value16 != null)_Value16.SetValue(new Krug.Tools.AttributeValue(value)); } }
    public bool Value17 { get { return (_Value17 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) : _Value17.GetValue()).AsBoolean; } set { if (_Value17 != null)_Value17.SetValue(new Krug.Tools.AttributeValue(value)); } }

    /// <summary>
    /// Entry point the host calls with the module that owns this script. It must run before _Stop
    /// and before any callback, because Module and all the bindings are assigned only here.
    /// </summary>
    public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
    {
        Module = module; 
        // Direct cast: a client of another type throws InvalidCastException here, before any
        // binding is fetched.
        Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
        // Each lookup casts the argument engine to ArgumentEngineWithBoundValues and asks for the
        // binding with a fixed Guid. The same Guid appears again in the matching Advise and
        // Unadvise lines, so changing it means changing all three places.
        _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
        _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("507e11e2-60e6-41c4-a4f4-a547d370c84e"));
        _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("07a6daf8-7d23-41a2-92a2-91c683451ec2"));
        _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5074ca7f-8554-4f8e-8807-2f29546376d8"));
        _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5a34a332-0e43-463e-ac0c-645040724b88"));
        _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("034d86f0-5e23-4bd2-915d-e5f327cbf962"));
        _Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ee5151d8-80e1-467e-b943-34bdec2de8dd"));
        _Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a5b8671c-12be-44f0-8a7a-d7593ae8d3bb"));
        _Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("89573e88-f4f2-4196-8768-a110bae8ab34"));
        _Value9 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dd276b18-8179-4a1f-a637-23e68d588264"));
        _Value10 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("59144046-24a0-4f6b-94d1-ce2f60322201"));
        _Value11 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("41d8511f-0560-4f6d-8ef2-302fd2efb423"));
        _Value12 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f6f9580f-b648-4232-86e0-d6d16a7a0a95"));
        _Value13 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f4e70cb4-91a4-4419-b3b1-b7fe545445db"));
        _Value14 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5c0b5ca0-51cc-4cf5-89a5-9ff25abfc4b7"));
        _Value15 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ed85a28d-5bb3-4111-b9d8-a961249590fb"));
        _Value16 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6efb5c8e-4bed-484a-a990-f11229da4410"));
        _Value17 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e522b49f-aaff-4752-8e8f-792b9dc2b39d"));
        // Subscribes only bindings that exist and whose argument is marked IsStartScript, so
        // changes to other arguments never reach OnAttributeChanged. For example, with only the
        // first argument flagged, just _Value is advised, and only its changes trigger the reset.
        if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("507e11e2-60e6-41c4-a4f4-a547d370c84e")).IsStartScript && _Value1 != null) _Value1.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("07a6daf8-7d23-41a2-92a2-91c683451ec2")).IsStartScript && _Value2 != null) _Value2.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5074ca7f-8554-4f8e-8807-2f29546376d8")).IsStartScript && _Value3 != null) _Value3.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5a34a332-0e43-463e-ac0c-645040724b88")).IsStartScript && _Value4 != null) _Value4.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("034d86f0-5e23-4bd2-915d-e5f327cbf962")).IsStartScript && _Value5 != null) _Value5.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("ee5151d8-80e1-467e-b943-34bdec2de8dd")).IsStartScript && _Value6 != null) _Value6.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("a5b8671c-12be-44f0-8a7a-d7593ae8d3bb")).IsStartScript && _Value7 != null) _Value7.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("89573e88-f4f2-4196-8768-a110bae8ab34")).IsStartScript && _Value8 != null) _Value8.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("dd276b18-8179-4a1f-a637-23e68d588264")).IsStartScript && _Value9 != null) _Value9.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("59144046-24a0-4f6b-94d1-ce2f60322201")).IsStartScript && _Value10 != null) _Value10.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("41d8511f-0560-4f6d-8ef2-302fd2efb423")).IsStartScript && _Value11 != null) _Value11.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("f6f9580f-b648-4232-86e0-d6d16a7a0a95")).IsStartScript && _Value12 != null) _Value12.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("f4e70cb4-91a4-4419-b3b1-b7fe545445db")).IsStartScript && _Value13 != null) _Value13.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5c0b5ca0-51cc-4cf5-89a5-9ff25abfc4b7")).IsStartScript && _Value14 != null) _Value14.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("ed85a28d-5bb3-4111-b9d8-a961249590fb")).IsStartScript && _Value15 != null) _Value15.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("6efb5c8e-4bed-484a-a990-f11229da4410")).IsStartScript && _Value16 != null) _Value16.Advise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("e522b49f-aaff-4752-8e8f-792b9dc2b39d")).IsStartScript && _Value17 != null) _Value17.Advise(this);
        // Runs after all subscriptions are made, so changes caused by the start code already
        // produce callbacks.
        _StartUserCode();
    }
    /// <summary>
    /// Reverses _KrugScriptLoad in the opposite order: user stop code first, then unsubscription.
    /// </summary>
    public void _Stop()			
    {
        // The stop hook runs while subscriptions are still in place, so callbacks can still arrive
        // during it.
        _StopUserCode();
        // Recomputes the same IsStartScript and null test as the load step rather than remembering
        // which bindings were advised. Unadvise therefore matches Advise only if those flags and
        // bindings are unchanged since load.
        if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("507e11e2-60e6-41c4-a4f4-a547d370c84e")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("07a6daf8-7d23-41a2-92a2-91c683451ec2")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5074ca7f-8554-4f8e-8807-2f29546376d8")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5a34a332-0e43-463e-ac0c-645040724b88")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("034d86f0-5e23-4bd2-915d-e5f327cbf962")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("ee5151d8-80e1-467e-b943-34bdec2de8dd")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("a5b8671c-12be-44f0-8a7a-d7593ae8d3bb")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("89573e88-f4f2-4196-8768-a110bae8ab34")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("dd276b18-8179-4a1f-a637-23e68d588264")).IsStartScript && _Value9 != null) _Value9.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("59144046-24a0-4f6b-94d1-ce2f60322201")).IsStartScript && _Value10 != null) _Value10.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("41d8511f-0560-4f6d-8ef2-302fd2efb423")).IsStartScript && _Value11 != null) _Value11.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("f6f9580f-b648-4232-86e0-d6d16a7a0a95")).IsStartScript && _Value12 != null) _Value12.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("f4e70cb4-91a4-4419-b3b1-b7fe545445db")).IsStartScript && _Value13 != null) _Value13.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("5c0b5ca0-51cc-4cf5-89a5-9ff25abfc4b7")).IsStartScript && _Value14 != null) _Value14.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("ed85a28d-5bb3-4111-b9d8-a961249590fb")).IsStartScript && _Value15 != null) _Value15.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("6efb5c8e-4bed-484a-a990-f11229da4410")).IsStartScript && _Value16 != null) _Value16.Unadvise(this);
        if (Module.ArgumentEngine.GetArgument(new Guid("e522b49f-aaff-4752-8e8f-792b9dc2b39d")).IsStartScript && _Value17 != null) _Value17.Unadvise(this);
    }

    /// <summary>
    /// Start hook called at the end of _KrugScriptLoad; its region is empty.
    /// </summary>
    void _StartUserCode()
    {
        // The catch keeps an exception in the start code from escaping _KrugScriptLoad.
        // Subscriptions made before the call stay active.
        try
        {

			#region --- User code (Start) ---
			#endregion

        }
        catch(Exception e)
        {
            // Logged at warning level with event id 0, then swallowed.
            Log.System.TraceData(TraceEventType.Warning, 0, e);
        }
    }
    /// <summary>
    /// Stop hook, wrapped like the start hook so that a throw here still lets _Stop go on to
    /// unsubscribe every advised binding.
    /// </summary>
    void _StopUserCode()
    {
        try
        {

			#region --- User code (Stop) ---
			#endregion

        }
        catch(Exception e)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, e);
        }
    }
    /// <summary>
    /// Called by each advised binding when its value changes. The sender is not inspected, so a
    /// change to any subscribed value has the same effect.
    /// </summary>
    public void OnAttributeChanged( BoundValue sender )
    {
        try
        {
			// Writes false to Value1 through Value17 in order; Value itself is never reset. Each
			// write goes through its property setter, so an unbound one is skipped, and each write
			// creates a new AttributeValue.
			this.Value1 = false;
			this.Value2 = false;
			this.Value3 = false;
			this.Value4 = false;
			this.Value5 = false;
			this.Value6 = false;
			this.Value7 = false;
			this.Value8 = false;
			this.Value9 = false;
			this.Value10 = false;
			this.Value11 = false;
			this.Value12 = false;
			this.Value13 = false;
			this.Value14 = false;
			this.Value15 = false;
			this.Value16 = false;
			this.Value17 = false;
        }
        catch(Exception exception)
        {
            // An exception from any setter stops the remaining writes, and those already done stay
            // false. The exception is logged as a warning instead of reaching the binding that
            // raised the callback.
            Log.System.TraceData(TraceEventType.Warning, 0, exception);
        }
    }
	#region --- User code (Body) ---
	#endregion
}
}
