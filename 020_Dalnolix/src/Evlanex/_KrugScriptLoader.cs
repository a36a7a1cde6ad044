/*
 * Drives the LineColor of a straight-line primitive from one bound byte value. Loading casts the
 * module's client to the line, fetches the bound value by its own fixed id and attaches a proxy to
 * the "Transformation_LineColor" event. On each event, a discrete colour function receives a
 * three-step table and sets the colour. _Stop depends on the fields set during loading, so it
 * needs a prior _KrugScriptLoad on the same instance.
 */
namespace Evlanex
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using Krug.Tools;
    using Krug.Tools.Scripting;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.MathExpressions;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Primitives;

    public sealed class _KrugScriptLoader:
        MarshalByRefObject, IStandartScript
    {
        StrightLine Client;
        Krug.Tools.Scripting.ScriptModule Module;
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        Krug.GraphicEngine.Primitives.StrightLine _primitive;
        Krug.GraphicEngine.Transformation Transformation_LineColor;
        private BoundValue _Value;
        public byte Value
        {
            get
            {
                // If no bound value was found, reads fall back to the byte of a new Byte-typed
                // AttributeValue, and writes in the setter are ignored.
                if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Byte).AsByte;
                return _Value.GetValue().AsByte;
            }
            set
            {
                if(_Value!=null)_Value.SetValue(new AttributeValue(value));
            }
        }
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client=(Krug.GraphicEngine.Primitives.StrightLine)module.Client;
            // The bound value is looked up by this script's own id, and it must be in place before
            // any transformation event can reach the handler.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("41257b46-4416-44a9-871e-590ebf4aa4fa"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // The stored proxy is the one _Stop detaches, so it must stay alive until
            // unsubscribing.
            Transformation_LineColor.OnTransformation+=_OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The user stop hook has already run, and the handler is detached before the proxy
            // reference is cleared, since clearing it first would make this line throw.
            Transformation_LineColor.OnTransformation-=_OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, System.EventArgs e)
        {
            try
            {
                // Three in/out pairs are added, mapping 0, 1 and 2 to themselves. The table is
                // built anew on each event, so nothing carries over between calls.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection _parameters = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                AttributeValue _1=new AttributeValue(AttributeValue.TypeCode.TimeSpan);
                _1.AsObject=0;
                AttributeValue _2=new AttributeValue(AttributeValue.TypeCode.Int32);
                _2.AsInt32=0;
                _parameters.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_1,_2));
                AttributeValue _3=new AttributeValue(AttributeValue.TypeCode.TimeSpan);
                _3.AsObject=1;
                AttributeValue _4=new AttributeValue(AttributeValue.TypeCode.Int32);
                _4.AsInt32=1;
                _parameters.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_3,_4));
                AttributeValue _5=new AttributeValue(AttributeValue.TypeCode.TimeSpan);
                _5.AsObject=2;
                AttributeValue _6=new AttributeValue(AttributeValue.TypeCode.Int32);
                _6.AsInt32=2;
                _parameters.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_5,_6));
                // The colour is computed from the line's present colour, the bound value, the
                // table and a fixed id, then written back to the line.
                Color _color=Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor,_Value,_parameters,Client,new Guid("49014f94-5d4d-4454-a58d-1cd204f7619f"));
                Client.LineColor=_color;
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings with id 0, and the line keeps its old colour
                // because the assignment is never reached.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Failures in the stop hook are logged and swallowed, so _Stop still goes on to
                // detach the handler.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
