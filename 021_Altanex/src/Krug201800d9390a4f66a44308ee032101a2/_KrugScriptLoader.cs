/*
 * Drives one Boolean output attribute as the logical OR of eight Boolean input attributes. When
 * the host loads the script, _KrugScriptLoad resolves nine bound values by GUID from the module's
 * argument engine. It subscribes this object to each value whose argument is flagged
 * IsStartScript. Every later change lands in OnAttributeChanged, which rereads all eight inputs
 * and writes the result into Value8. _Stop reads Module, so it must run after load, and it removes
 * the same subscriptions under the same conditions; both user-code hooks are empty.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.InteropServices;

// KRUG
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.CallScript;
using Krug.Tools.Scripting.Binding;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Graph;
using Krug.Tools.Scripting.Context;
using Krug.Attributes;
using Krug.Attributes.Implementation;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Krug201800d9390a4f66a44308ee032101a2
{
  public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
  {
	/// <summary>
	/// Descriptor of the hosting script, cast from module.Client during load; nothing else in this
	/// class reads it.
	/// </summary>
	ScriptDescriptor Client;
	/// <summary>
	/// Module handed in by the host; its ArgumentEngine supplies the bound values and the
	/// IsStartScript flags that both load and stop depend on.
	/// </summary>
	Krug.Tools.Scripting.ScriptModule Module;
        // Членные переменные подключенные к атрибутам
    public bool Value
    {
        get
        {
            // An unbound input reads as whatever a freshly created Boolean AttributeValue reports,
            // so a missing binding enters the OR as that default instead of throwing.
            return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
        }
    }
	/// <summary>
	/// Null until _KrugScriptLoad runs, and stays null if the argument engine returns no bound
	/// value for its GUID.
	/// </summary>
	Krug.Tools.Binding.BoundValue _Value;
        // Обработчик подключения атрибутов
    public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
    {
        try
        {
            // The sender is ignored: every call recomputes from all eight inputs, so it does not
            // matter which one changed. For example, only Value3 true gives true and Value8 is set
            // true, while all eight false gives false. Short-circuit evaluation stops reading
            // inputs at the first true one.
            if (((((((Value || Value1) || Value2) || Value3) || Value4) || Value5) || Value6) || Value7)
            {
                Value8 = true;
            }
            else
            {
                Value8 = false;
            }
        }
        catch (Exception ex)
        {
            // An exception from reading or writing any attribute is logged as a warning with event
            // id 0 and swallowed, so one failed update does not escape the callback.
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }
    public bool Value1
    {
        get
        {
            return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value1;
    public bool Value2
    {
        get
        {
            return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value2;
    public bool Value3
    {
        get
        {
            return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value3;
    public bool Value4
    {
        get
        {
            return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value4;
    public bool Value5
    {
        get
        {
            return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value5;
    public bool Value6
    {
        get
        {
            return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value6;
    public bool Value7
    {
        get
        {
            return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean;
        }
    }
	Krug.Tools.Binding.BoundValue _Value7;
    public bool Value8
    {
        get
        {
            return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean;
        }
		// When the output has no binding, the write is dropped and the OR result goes nowhere.
		set
        {
            if (_Value8 != null)
                _Value8.SetValue(new AttributeValue( value ));
        }
    }
	Krug.Tools.Binding.BoundValue _Value8;

	// Load
	public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module )
	{
		Module = module;
		// This is an explicit cast, so a Client of any other type throws InvalidCastException
		// here, before any binding is made.
		Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor) module.Client;

        // Добавляем подключения к атрибутам
		_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "1c2a50ab-5a23-414d-a92a-48c55bea2bc4" ) );
		_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "1ebf6439-24e2-4411-97b2-f9b139530cd8" ) );
		_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "3b121eca-3ce6-43b2-b034-8c92c5fccd89" ) );
		_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "75ee5ffe-b574-4e3e-961f-48f7a446dbf7" ) );
		_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "fdded94c-63d3-405a-afc2-1dbcbc316dd5" ) );
		_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "ab9031f4-5e25-4d3b-ae44-5f51a15ccc63" ) );
		_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "74893b32-b912-48bf-8de1-6ea720e98005" ) );
		_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "d649cf72-8a5e-4bfa-91a8-79b5462cf737" ) );
		_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue( new System.Guid(  "e890da7f-0ff2-4a9b-97e1-1cc827c79873" ) );

		// A value is subscribed only if its argument is flagged IsStartScript and it resolved to a
		// binding, so Advise is never called on null. The result of GetArgument is used directly,
		// so each GUID has to name an argument known to the engine.
		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "1c2a50ab-5a23-414d-a92a-48c55bea2bc4" ) ).IsStartScript && _Value != null )
			_Value.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "1ebf6439-24e2-4411-97b2-f9b139530cd8" ) ).IsStartScript && _Value1 != null )
			_Value1.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "3b121eca-3ce6-43b2-b034-8c92c5fccd89" ) ).IsStartScript && _Value2 != null )
			_Value2.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "75ee5ffe-b574-4e3e-961f-48f7a446dbf7" ) ).IsStartScript && _Value3 != null )
			_Value3.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "fdded94c-63d3-405a-afc2-1dbcbc316dd5" ) ).IsStartScript && _Value4 != null )
			_Value4.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "ab9031f4-5e25-4d3b-ae44-5f51a15ccc63" ) ).IsStartScript && _Value5 != null )
			_Value5.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "74893b32-b912-48bf-8de1-6ea720e98005" ) ).IsStartScript && _Value6 != null )
			_Value6.Advise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "d649cf72-8a5e-4bfa-91a8-79b5462cf737" ) ).IsStartScript && _Value7 != null )
			_Value7.Advise( this );

		// The output is checked here as well, so when its argument is flagged IsStartScript,
		// changes to Value8 also reach OnAttributeChanged.
		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "e890da7f-0ff2-4a9b-97e1-1cc827c79873" ) ).IsStartScript && _Value8 != null )
			_Value8.Advise( this );

		// Runs only after every subscription above is in place.
		_StartUserCode();
	}
	// Unload
    public void _Stop()
    {
        // User stop code runs before any subscription is removed.
        _StopUserCode();

        // Repeats the load-time condition exactly, so Unadvise reaches only the values Advise was
        // called on, provided the flags and bindings have not changed since load.
        if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "1c2a50ab-5a23-414d-a92a-48c55bea2bc4" ) ).IsStartScript && _Value != null )
			_Value.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "1ebf6439-24e2-4411-97b2-f9b139530cd8" ) ).IsStartScript && _Value1 != null )
			_Value1.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "3b121eca-3ce6-43b2-b034-8c92c5fccd89" ) ).IsStartScript && _Value2 != null )
			_Value2.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "75ee5ffe-b574-4e3e-961f-48f7a446dbf7" ) ).IsStartScript && _Value3 != null )
			_Value3.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "fdded94c-63d3-405a-afc2-1dbcbc316dd5" ) ).IsStartScript && _Value4 != null )
			_Value4.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "ab9031f4-5e25-4d3b-ae44-5f51a15ccc63" ) ).IsStartScript && _Value5 != null )
			_Value5.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "74893b32-b912-48bf-8de1-6ea720e98005" ) ).IsStartScript && _Value6 != null )
			_Value6.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "d649cf72-8a5e-4bfa-91a8-79b5462cf737" ) ).IsStartScript && _Value7 != null )
			_Value7.Unadvise( this );

		if ( Module.ArgumentEngine.GetArgument( new System.Guid(  "e890da7f-0ff2-4a9b-97e1-1cc827c79873" ) ).IsStartScript && _Value8 != null )
			_Value8.Unadvise( this );
    }

    /// <summary>
    /// Empty hook; its try/catch logs any exception as a warning instead of letting it escape load.
    /// </summary>
    void _StartUserCode()
    {
        try
        {
        }
        catch (Exception ex)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }
    /// <summary>
    /// Empty hook, called first by _Stop, with the same warning log on failure.
    /// </summary>
    void _StopUserCode()
    {
        try
        {
        }
        catch (Exception ex)
        {
            Log.System.TraceData(TraceEventType.Warning, 0, ex);
        }
    }


}

}

//end general secion
