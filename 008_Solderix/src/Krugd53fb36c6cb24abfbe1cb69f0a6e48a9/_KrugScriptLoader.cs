/*
 * Switches a StrightLine's line colour between red and blue from a bound Boolean attribute.
 * Loading must come first: it stores the module and client, resolves the Value and Visible
 * bindings by GUID, wraps OnOnTransformationLineColor in an EventProxy and subscribes it to
 * OnTransformation of the "Transformation_LineColor" element. Every time that event fires the
 * handler re-reads Value. _Stop detaches the proxy and clears the element and proxy fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;

namespace Krugd53fb36c6cb24abfbe1cb69f0a6e48a9
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Krug.GraphicEngine.Primitives.StrightLine Client;
		Krug.Tools.Scripting.ScriptModule Module;
		/// <summary>
		/// Holds the only reference to the proxy used in the subscription, which _Stop needs in
		/// order to unsubscribe the same delegate.
		/// </summary>
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		
// Ссылки на элементы внутри модуля
Krug.GraphicEngine.Primitives.StrightLine _primitive;
Krug.GraphicEngine.Transformation Transformation_LineColor;


// Биндинг атрибутов
Krug.Tools.Binding.BoundValue _Value;
Krug.Tools.Binding.BoundValue _Visible;

public System.Boolean Value
{
	get
	{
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

		/// <summary>
		/// Order matters: Module is set before Module.ArgumentEngine and Module.Client are used,
		/// and the proxy exists before the subscription.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module) {
			
			
			Module = module;

			
Client = (Krug.GraphicEngine.Primitives.StrightLine) module.Client;

// Cписок биндингов атрибутов
_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("376cef4a-2b9c-49ba-a36b-9fa2bb841c08"));
_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d1df1365-8a3b-47a5-bfcc-3fef123aff69"));

// Cписок прокси событий
_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));


// Инициализация ссылок на элементы внутри модуля
_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");

// Подписки	
Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;


			// The start hook is reached only if every cast and the subscription above succeeded.
			_StartUserCode();
		}

		public void _Stop() {
			
			_StopUserCode();


// Отписки
Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;


			
// Удаление прокси событий
_OnOnTransformationLineColor_Proxy = null;


// Удаление ссылок на элементы внутри модуля
_primitive = null;
Transformation_LineColor = null;

		}
		private void OnOnTransformationLineColor(object sender, EventArgs e) {
			try {
				// Value true sets Red, false sets Blue.
				if ((Value == true))
	{					
						Client.LineColor = System.Drawing.Color.Red;
						
					}
else
	{					
						Client.LineColor = System.Drawing.Color.Blue;
						
					}
			}
			catch (Exception ex) {
				// Errors from reading Value or setting LineColor are logged as warnings and not
				// rethrown to the event source.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}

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
