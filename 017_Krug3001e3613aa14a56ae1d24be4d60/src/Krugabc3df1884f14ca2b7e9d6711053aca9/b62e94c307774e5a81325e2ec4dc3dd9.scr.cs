/*
 * Links a Polyline primitive's line color and visibility to a single boolean bound value exposed
 * as Value1. _KrugScriptLoad stores the module, casts its client to Polyline, fetches the bound
 * value by a fixed Guid and subscribes handlers, through event proxies, to two transformations
 * looked up by name. On each event a handler builds a two-pair table mapping false to 0 and true
 * to 1. It passes the table, the polyline's current attribute and the bound value to a library
 * algorithm and assigns the result back. _Stop runs the stop block, detaches both handlers and
 * clears the cached references, so it must follow a completed load.
 */
namespace Krugabc3df1884f14ca2b7e9d6711053aca9
{
    using System;
    using Krug.Tools.Scripting;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        private Krug.GraphicEngine.Primitives.Polyline Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.Polyline _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Null until _KrugScriptLoad runs; both handlers and the Value1 property go through it.
        /// </summary>
        private BoundValue _Value1;

        public bool Value1
        {
            get
            {
                if ((_Value1 == null))
                {
                    // Before load this returns the value a new Boolean AttributeValue carries
                    // rather than throwing on a null bound value.
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return _Value1.GetValue().AsBoolean;
            }
            set
            {
                // Without a bound value the assignment is silently dropped.
                if ((_Value1 != null))
                {
                    _Value1.SetValue(new AttributeValue(value));
                }
            }
        }
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not a Polyline, before any handler is
            // attached.
            Client = ((Krug.GraphicEngine.Primitives.Polyline)(module.Client));
            // The cast needs an argument engine that supports bound values; the Guid selects the
            // bound value behind Value1 and both transformations.
            _Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("a793c73d-415a-4c47-bcb6-ab4f18a771fa"));
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            _primitive = ((Krug.GraphicEngine.Primitives.Polyline)(Module.Client.GetEventSourceInstance("_primitive")));
            Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            // Attached only after Client and _Value1 are assigned, so an event raised right away
            // already finds both set.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Detaching through the stored proxy works because its OnEvent yields a delegate equal
            // to the added one, since delegates compare by target and method.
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
                // The table maps input false to output 0 and input true to output 1; the discrete
                // color algorithm takes it with the current line color, _Value1, the client and a
                // fixed Guid.
                InOutValuePairCollection InOutValuePairCollection = new InOutValuePairCollection();
                AttributeValue AttributeValue = new AttributeValue(AttributeValue.TypeCode.EmptyValue);
                AttributeValue.AsObject = false;
                AttributeValue AttributeValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue2.AsInt32 = 0;
                InOutValuePairCollection.Add(new InOutValuePair(AttributeValue, AttributeValue2));
                AttributeValue AttributeValue3 = new AttributeValue(AttributeValue.TypeCode.EmptyValue);
                AttributeValue3.AsObject = true;
                AttributeValue AttributeValue4 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue4.AsInt32 = 1;
                InOutValuePairCollection.Add(new InOutValuePair(AttributeValue3, AttributeValue4));
                System.Drawing.Color NewLineColor = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value1, InOutValuePairCollection, Client, new Guid("2207b047-ce4c-496b-b591-f4da6c917711"));
                Client.LineColor = NewLineColor;
            }
            catch (Exception error)
            {
                // Traced as a warning with event id 0 and swallowed, so the exception does not
                // reach the raiser of the transformation event and LineColor stays as it was.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, error);
            }
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // The same false→0, true→1 table is rebuilt here for the visibility algorithm,
                // starting from the polyline's current Visibility.
                InOutValuePairCollection InOutValuePairCollection = new InOutValuePairCollection();
                AttributeValue AttributeValue = new AttributeValue(AttributeValue.TypeCode.EmptyValue);
                AttributeValue.AsObject = false;
                AttributeValue AttributeValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue2.AsInt32 = 0;
                InOutValuePairCollection.Add(new InOutValuePair(AttributeValue, AttributeValue2));
                AttributeValue AttributeValue3 = new AttributeValue(AttributeValue.TypeCode.EmptyValue);
                AttributeValue3.AsObject = true;
                AttributeValue AttributeValue4 = new AttributeValue(AttributeValue.TypeCode.Int32);
                AttributeValue4.AsInt32 = 1;
                InOutValuePairCollection.Add(new InOutValuePair(AttributeValue3, AttributeValue4));
                VisibilityX VisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value1, InOutValuePairCollection, Client, new Guid("4503920d-54f4-4934-be1a-e3bdf1c78c83"));
                // Only assigned when the algorithm returns normally.
                Client.Visibility = VisibilityX;
            }
            catch (Exception error)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, error);
            }
        }
        /// <summary>
        /// Start code
        /// </summary>
        private void _StartUserCode()
        {
            // A failure in the start block is logged as a warning, and loading still completes
            // with both subscriptions in place.
            try
            {
            }
            catch (Exception error)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, error);
            }
        }
        /// <summary>
        /// Stop code
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception error)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, error);
            }
        }
    }
}
