/*
 * Drives an Ellipse's line colour from a bound Boolean attribute. _KrugScriptLoad must run first:
 * it resolves the two bound values by GUID, wraps OnOnTransformationLineColor in an EventProxy and
 * subscribes it to the OnTransformation event of the "Transformation_LineColor" element. Each time
 * that event fires, the handler reads Value and paints the outline red or blue. _Stop unsubscribes
 * through the same proxy and then clears the references.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;

namespace Krug1229dddf4f4e4186b405526fdc2143b0
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Krug.GraphicEngine.Primitives.Ellipse Client;
		Krug.Tools.Scripting.ScriptModule Module;
		/// <summary>
		/// Kept for the module's lifetime because _Stop must pass this same proxy's OnEvent to
		/// unsubscribe; the OnEvent of a different proxy instance would not match and would leave
		/// the original handler attached.
		/// </summary>
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		
// Ссылки на элементы внутри модуля
Krug.GraphicEngine.Primitives.Ellipse _primitive;
Krug.GraphicEngine.Transformation Transformation_LineColor;


// Биндинг атрибутов
Krug.Tools.Binding.BoundValue _Value;
Krug.Tools.Binding.BoundValue _Visible;

public System.Boolean Value
{
	get
	{
		// Without a binding the getter falls back to the AsBoolean of a fresh Boolean-typed
		// AttributeValue, and the setter below silently does nothing.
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

		public void _KrugScriptLoad(ScriptModule module) {
			
			
			Module = module;

			
Client = (Krug.GraphicEngine.Primitives.Ellipse) module.Client;

// Cписок биндингов атрибутов
_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("972876bd-af7e-4317-a907-20b0b090f513"));
_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("eed6f2a9-7278-4b8f-bc2f-689d56794b83"));

// Cписок прокси событий
_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));


// Инициализация ссылок на элементы внутри модуля
_primitive = (Krug.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");

// Подписки	
Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;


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
				// Value is read on every event, so the colour follows the bound attribute: true
				// gives Red, any other value Blue.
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
				// Failures are logged as warnings with id 0 and not rethrown, so they do not
				// propagate to the event source.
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
