/*
 * Chooses the line colour of an Ellipse client from a bound boolean argument. _KrugScriptLoad
 * stores the module, resolves bound values for Value, LineColor and Visible by identifier, and
 * subscribes a proxied handler to the client's Transformation_LineColor event source, while _Stop
 * runs the stop hook and unsubscribes. Whenever the transformation fires, the handler writes
 * System.Drawing.Color.Red into the LineColor binding if Value is true and Blue if it is false.
 * Only the bound value is changed, not a client property, and _Stop expects _KrugScriptLoad to
 * have set its fields.
 */
using System;
using Krug.GraphicEngine;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Krug82fc47ea28184809bf2f5b4c2a1d23c9
{
	/// <summary>
	/// MarshalByRefObject makes cross-application-domain callers reach this instance through a
	/// proxy rather than a serialized copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		Ellipse Client;
		ScriptModule Module;
                
                EventProxy _OnOnTransformationLineColor_Proxy;
		Ellipse _primitive;

		Krug.GraphicEngine.Transformation Transformation_LineColor;

                Krug.Tools.Binding.BoundValue _Value;
		Krug.Tools.Binding.BoundValue _LineColor;
		Krug.Tools.Binding.BoundValue _Visible;
		

		public bool Value
		{
                    get
                    {
                        // Each property reads its bound value through the matching As conversion;
                        // when the binding is absent, it returns the default of a new
                        // AttributeValue built with the same type code.
                        if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                        else return _Value.GetValue().AsBoolean;
                    }
                    set
                    {
                        // Without a binding the setter ignores the value, so a write to an
                        // unresolved argument is lost without notice.
                        if (_Value != null) _Value.SetValue(new AttributeValue(value));
                    }
		}

		public object LineColor
		{
                    get
                    {
                        if (_LineColor == null) return new AttributeValue(AttributeValue.TypeCode.Object).AsObject;
                        else return _LineColor.GetValue().AsObject;
                    }
                    set
                    {
                        if (_LineColor != null) _LineColor.SetValue(new AttributeValue(value));
                    }
		}

		public int Visible
		{
                    get
                    {
                        // This getter reads the Int32 form, so an unresolved binding yields a
                        // fresh Int32 AttributeValue's default.
                        if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
                        else return _Visible.GetValue().AsInt32;
                    }
                    set
                    {
                        if (_Visible != null) _Visible.SetValue(new AttributeValue(value));
                    }
		}
                

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Ellipse)module.Client;
			// Every lookup casts the module's argument engine to ArgumentEngineWithBoundValues; a
			// failed cast ends loading before the handler is attached.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a698824b-54a1-4718-af84-75d6e915bbc1"));
			_LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2fe79ebe-68d9-44a4-8d51-3067a56855cd"));
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d3bd753a-3b8e-4606-983b-8126cd0cc0a3"));
			this._OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			_primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			// Because the delegate targets the proxy's OnEvent, the proxy has to stay in its field
			// until _Stop has unsubscribed.
			this.Transformation_LineColor.OnTransformation += new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);

			_StartUserCode();
		}

		public void _Stop()
		{
                    _StopUserCode();
                    // This fresh delegate matches the subscribed one because delegates compare by
                    // target and method; nulling the proxy first would throw, as would running
                    // _Stop again once the transformation field is null.
                    this.Transformation_LineColor.OnTransformation -= new EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
                    this._OnOnTransformationLineColor_Proxy = null;
                    _primitive = null;
                    Transformation_LineColor = null;
		}
                 
		void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
 // The bound boolean is read on every transformation: true selects Red, and false, including the
 // unbound default, selects Blue.
 if (Value)
{
LineColor = System.Drawing.Color.Red;
}
else
{
LineColor = System.Drawing.Color.Blue;
}
;
			}
			catch(Exception ex)
			{
				// Failures in reading Value or storing LineColor are traced as warnings with id 0
				// and swallowed, so they do not reach the event source.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		void _StartUserCode()
		{                    
			try
			{
;
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		void _StopUserCode()
		{
                    try
                    {
                    ;
                    }
                    catch (Exception ex)
                    {
                        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    }
		}
	}                 
}
