/*
 * Drives a line figure's color and visibility from a boolean bound argument, through two
 * transformation events. _KrugScriptLoad must run first. It stores the module, resolves the
 * binding by Guid and looks up the named event sources. It then wraps both handlers in EventProxy
 * objects, subscribes them and calls the start hook. Each event builds a two-entry discrete table
 * and passes it, with the current attribute and the binding, to a library transform; the result is
 * written back to the figure. _Stop runs the stop hook, unsubscribes and clears what load set.
 */
namespace Almeria
{
	using System;
	using System.Drawing;
	
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools;
	using Krug.Tools.Calculator;
	using Krug.Tools.Calculator.Expression;
	using Krug.Tools.Collections;
	using Krug.Tools.Expression;
	using Krug.Tools.Logging;
	using Krug.Tools.Expression.Expressions;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.EventsBasedScripting;
	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
        /// <summary>
        /// The scripted figure from module.Client; the handlers cast it to Figure and Primitive to
        /// reach LineColor and Visibility.
        /// </summary>
        private StrightLine Client;
        private ScriptModule Module;
        /// <summary>
        /// Kept in fields so _Stop can remove the same proxy's OnEvent delegate that load added; a
        /// new proxy would be a different delegate target, so -= would remove nothing.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Argument-engine binding resolved by Guid in load; the Value property checks it for null
        /// before use.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        public bool Value
        {
            get
            {
                // With no binding, the getter returns the Boolean reading of a freshly created
                // Boolean AttributeValue instead of throwing.
                if (_Value == null)
                return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Writes are dropped silently when nothing is bound.
                if (_Value != null)
                _Value.SetValue(new AttributeValue(value));
            }
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // This cast is outside any try, so a client of another type throws out of load before
            // anything is subscribed.
            Client = (StrightLine)module.Client;
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b6ff341d-bce1-42bb-bd4f-2af2c9336686"));
            _OnOnTransformationLineColor_Proxy = new EventProxy(this.OnOnTransformationLineColor);
            _OnOnTransformationVisibility_Proxy = new EventProxy(this.OnOnTransformationVisibility);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // Subscribing comes after every cast and lookup, so a failure above leaves no handler
            // attached.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
        	// The start hook runs only after both handlers are wired.
        	_StartUserCode();
        }
        public void _Stop()
        {
        	// The stop hook runs first, while the transformations and proxies are still set.
        	_StopUserCode();
            // Removal must come before the proxy fields are cleared below, or reading OnEvent from
            // a null proxy would throw.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                // The table is rebuilt on each event and pairs input false with output 0, then
                // input true with output 1.
                InOutValuePairCollection InOutValuePairCollection_1 = new InOutValuePairCollection();
                AttributeValue AttributeValue_1 = new AttributeValue(AttributeValue.TypeCode.Object);
                AttributeValue_1.AsObject = false;
                AttributeValue AttributeValue_2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue_2.AsInt32 = 0;
                InOutValuePairCollection_1.Add(new InOutValuePair(AttributeValue_1, AttributeValue_2));
                AttributeValue AttributeValue_3 = new AttributeValue(AttributeValue.TypeCode.Object);
                AttributeValue_3.AsObject = true;
                AttributeValue AttributeValue_4 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue_4.AsInt32 = 1;
                InOutValuePairCollection_1.Add(new InOutValuePair(AttributeValue_3, AttributeValue_4));
                // The raw binding _Value is passed, not the Value property, together with the
                // current LineColor, the table, the client and a Guid. The Color that
                // FunctionExpressionDiscret returns then replaces LineColor, so each event
                // recomputes the color.
                Color value_1 = AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Figure)Client).LineColor, _Value, InOutValuePairCollection_1, this.Client, new Guid("d986c3aa-7efd-4519-9a27-80b5631cad30"));
                ((Figure)Client).LineColor = value_1;
            }
            catch (Exception Exception)
            {
                // Any exception, including a failed cast of Client, is traced as a Warning with id
                // 0 and swallowed. The event raiser carries on and the attribute keeps its
                // previous value.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                InOutValuePairCollection InOutValuePairCollection_1 = new InOutValuePairCollection();
                AttributeValue AttributeValue_1 = new AttributeValue(AttributeValue.TypeCode.Object);
                AttributeValue_1.AsObject = false;
                AttributeValue AttributeValue_2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue_2.AsInt32 = 0;
                InOutValuePairCollection_1.Add(new InOutValuePair(AttributeValue_1, AttributeValue_2));
                AttributeValue AttributeValue_3 = new AttributeValue(AttributeValue.TypeCode.Object);
                AttributeValue_3.AsObject = true;
                AttributeValue AttributeValue_4 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue_4.AsInt32 = 1;
                InOutValuePairCollection_1.Add(new InOutValuePair(AttributeValue_3, AttributeValue_4));
                // This follows the same table and flow as the color handler, but
                // FunctionExpression computes a VisibilityX from the current Visibility, under its
                // own Guid.
                VisibilityX value_1 = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _Value, InOutValuePairCollection_1, this.Client, new Guid("1499ec9c-ecd2-4740-b56f-8a1ba58840d6"));
                ((Primitive)Client).Visibility = value_1;
            }
            catch (Exception Exception)
            {
                // As in the color handler, a failure leaves Visibility unchanged and does not
                // reach the event raiser.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception Exception)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception Exception)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
            }
        }	
	}
}
