/*
 * Drives a StrightLine primitive's line color and visibility from a single boolean bound value.
 * _KrugScriptLoad caches the module, casts its client to StrightLine, fetches the bound value by a
 * fixed Guid and attaches two handlers, through event proxies, to the client's transformations
 * named for line color and visibility. Each handler rebuilds the same false→0, true→1 pair table
 * on every event and hands it, with the current attribute and the bound value, to a library
 * algorithm. The algorithm's result is then written back to the line. _Stop must follow a load: it
 * runs the stop block, detaches both handlers and clears the cached references.
 */
namespace Krug74a39fd62e65402c93327d2c17119126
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
    /// <summary>
    /// Derives from MarshalByRefObject, so a host in another application domain uses this instance
    /// through a remote proxy rather than a serialized copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Null until _KrugScriptLoad runs; both handlers pass it to the algorithms, and the Value
        /// property reads and writes through it.
        /// </summary>
        private BoundValue _Value;

        public bool Value
        {
            get
            {
                if ((_Value == null))
                {
                    // With no bound value yet, this returns the value a new Boolean AttributeValue
                    // carries instead of throwing.
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                if ((_Value != null))
                {
                    _Value.SetValue(new AttributeValue(value));
                }
            }
        }
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // An InvalidCastException here aborts loading before any handler is attached.
            Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
            _Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("2bcafc1d-02d1-4189-8ee1-54c7b10c7906"));
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
            Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            // Subscribed only after Client and _Value are set, so a handler fired right away
            // already finds both in place.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The stored proxy's OnEvent gives a delegate equal to the one added, since delegate
            // equality compares target and method, so the removal matches.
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
                // Two pairs are built, false to 0 and true to 1, and passed to the discrete color
                // algorithm along with the current line color, the bound value, the client and a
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
                System.Drawing.Color NewLineColor = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, InOutValuePairCollection, Client, new Guid("1770ebc6-cf06-4a30-92cc-3a9611062ff1"));
                // If the algorithm throws, this line is skipped and LineColor keeps its previous
                // value.
                Client.LineColor = NewLineColor;
            }
            catch (Exception error)
            {
                // The exception is traced as a warning with event id 0 and swallowed, so it does
                // not propagate to the code that raised the transformation event.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, error);
            }
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Same false→0, true→1 table as the line color handler, here fed to the visibility
                // algorithm with the line's current Visibility.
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
                VisibilityX VisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, InOutValuePairCollection, Client, new Guid("feda9cb6-9bf2-407e-ad7b-1557bd356d29"));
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
            // An exception from the start block is logged and swallowed, so loading completes with
            // both subscriptions still active.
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
