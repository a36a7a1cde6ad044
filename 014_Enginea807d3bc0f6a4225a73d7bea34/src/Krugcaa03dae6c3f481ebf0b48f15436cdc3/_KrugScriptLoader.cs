/*
 * Colors a StrightLine and sets its visibility from a bound boolean argument. On load, two
 * bindings are fetched from the module's argument engine by fixed Guids. Then two handlers are
 * wrapped in EventProxy objects and attached to the OnTransformation events of the
 * "Transformation_LineColor" and "Transformation_Visibility" event sources. The color handler
 * chooses red or blue from Value, and the visibility handler passes _Value with a false-to-0,
 * true-to-1 table to the visibility algorithm. _Stop relies on the fields set by load, because it
 * detaches through the stored proxies and only then clears them.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;

namespace Krugcaa03dae6c3f481ebf0b48f15436cdc3
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private StrightLine Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationLineColor_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private StrightLine _primitive;
        private Transformation Transformation_LineColor;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Both properties null-check these bindings and fall back to a default rather than reading
        /// or writing them.
        /// </summary>
        private BoundValue _Visible;
        private BoundValue _Value;
        public int Visible
        {
            set
            {
                // Assignments are ignored while the binding is absent.
                if(_Visible == null) return;
                _Visible.SetValue(new AttributeValue((int) value));
            }
            get
            {
                // When unbound, the getter returns the Int32 form of an AttributeValue built from
                // 0.
                if(_Visible == null) return new AttributeValue(0).AsInt32;
                return ((_Visible.GetValue()).AsInt32);
            }
        }
        public bool Value
        {
            set
            {
                if(_Value == null) return;
                _Value.SetValue(new AttributeValue((bool) value));
            }
            get
            {
                // When unbound, the getter converts default(bool) through AttributeValue rather
                // than reading the binding.
                if(_Value == null) return new AttributeValue(default(bool)).AsBoolean;
                return ((_Value.GetValue()).AsBoolean);
            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (StrightLine) module.Client;
            // The argument engine must be an ArgumentEngineWithBoundValues for this cast, and the
            // Guid is the key used to request the binding.
            _Visible = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("f76d2b5f-0895-4965-999b-3cc9d27cfc95"));
            _Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("d55e0df4-1a59-47bd-8a20-4dca1981d497"));
            // The proxies are stored so that _Stop can later build delegates equal to the ones
            // subscribed here.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            _primitive = (StrightLine) Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // Handlers are attached only after every field they read is set.
            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The proxy fields must still be set here, since they are nulled only after both
            // unsubscriptions. A delegate over the same proxy instance and OnEvent equals the
            // added one, so it is removed.
            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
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
                // A true Value sets the line to red, and false sets it to blue.
                if(Value)
                {
                    Client.LineColor = System.Drawing.Color.Red;
                }
                else
                {
                    Client.LineColor = System.Drawing.Color.Blue;
                }
            }
            catch(Exception ex)
            {
                // An exception is logged at Warning level with id 0 and does not propagate to the
                // event source.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                
                // The mapping pairs input false with output 0 and input true with output 1, and it
                // is recreated on each event.
                InOutValuePairCollection _animationValues = new InOutValuePairCollection();
                _animationValues.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject=false},new AttributeValue(AttributeValue.TypeCode.Int32){AsInt32=0}));
                _animationValues.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject=true},new AttributeValue(AttributeValue.TypeCode.Int32){AsInt32=1}));
                // The current Visibility, the _Value binding, the table, the client and a fixed
                // Guid go into the algorithm. The VisibilityX it returns is written back to
                // Client.Visibility.
                VisibilityX _result = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _animationValues, Client, new Guid("9e141fc6-10d4-4946-bfa4-d174dbd3d5ba"));
                Client.Visibility = _result;
            }
            catch(Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception ex)
            {
                // The start hook runs after all subscriptions, and exceptions are logged rather
                // than failing the load.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch(Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
    }
}
