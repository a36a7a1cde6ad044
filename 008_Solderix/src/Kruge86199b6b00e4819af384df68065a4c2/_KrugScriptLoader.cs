/*
 * Binds a script to an RtfText module client and exposes two bound attributes as properties.
 * Loading stores the module and client, fetches the Value and Visible bindings by GUID from the
 * argument engine, caches the "_primitive" element and runs the start hook; _Stop runs the stop
 * hook and clears the element reference.
 */
using System;
using System.Data;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;

namespace Kruge86199b6b00e4819af384df68065a4c2
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Krug.GraphicEngine.Primitives.RtfText Client;
		Krug.Tools.Scripting.ScriptModule Module;
		
// Ссылки на элементы внутри модуля
Krug.GraphicEngine.Primitives.RtfText _primitive;


// Биндинг атрибутов
Krug.Tools.Binding.BoundValue _Value;
Krug.Tools.Binding.BoundValue _Visible;

public System.Boolean Value
{
	get
	{
		// With no binding, the getter returns the AsBoolean of a newly built Boolean-typed
		// AttributeValue and the setter ignores writes.
		if (_Value == null)
			return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
		return _Value.GetValue().AsBoolean;
	}
	set
	{
		if (_Value != null)
			_Value.SetValue(new AttributeValue(value));
	}
}
		
		public Int32 Visible
{
	get
	{
		// Same fallback as Value, using an Int32-typed AttributeValue and its AsInt32.
		if (_Visible == null)
			return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
		return _Visible.GetValue().AsInt32;
	}
	set
	{
		if (_Visible != null)
			_Visible.SetValue(new AttributeValue(value));
	}
}

		public void _KrugScriptLoad(ScriptModule module) {
			
			
			Module = module;

			
Client = (Krug.GraphicEngine.Primitives.RtfText) module.Client;

// Cписок биндингов атрибутов
_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42b321b2-b895-4dcf-bf28-1cb6915b0446"));
// Both lookups cast Module.ArgumentEngine to ArgumentEngineWithBoundValues, which throws
// InvalidCastException for any other engine type.
_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("90c3ca36-d1cd-4ee2-95d4-504cd8eaa0b1"));



// Инициализация ссылок на элементы внутри модуля
_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");



			_StartUserCode();
		}

		public void _Stop() {
			
			_StopUserCode();



			
// Удаление ссылок на элементы внутри модуля
_primitive = null;

		}
		

		private void _StartUserCode() {
			try {
			}
			catch (Exception e) {
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode() {
			try {
			}
			catch (Exception e) {
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
