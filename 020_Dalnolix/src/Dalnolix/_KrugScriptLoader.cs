/*
 * Keeps a straight line's LineColor in step with one bound byte value. _KrugScriptLoad takes the
 * line from the script module, looks up the bound value by a fixed id and attaches a proxy to the
 * "Transformation_LineColor" event source. Each time that transformation fires, the handler builds
 * a three-step table, and a discrete colour function turns the table into the new LineColor. _Stop
 * removes the handler through the same proxy and clears the event-source references.
 */
namespace Dalnolix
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

    /// <summary>
    /// Loads a script for a straight line whose colour follows one bound byte value; the loader is
    /// expected to call _KrugScriptLoad once before _Stop.
    /// </summary>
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
                // With no bound value, the getter returns the byte of a freshly created Byte-typed
                // AttributeValue instead of reading anything, and the setter below silently drops
                // writes.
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
            // If the module's argument engine is not the bound-value kind, this cast throws. The
            // value is fetched before the handler is attached, so every event can use it.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("cd636cfa-57e9-4373-b4d7-3ed37bdcd70c"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // The handler is attached through the stored proxy so that _Stop can later remove this
            // exact handler.
            Transformation_LineColor.OnTransformation+=_OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The handler must be removed before the proxy is nulled, because the removal reads
            // the proxy's OnEvent. Calling _Stop before any load fails here, because the
            // transformation field is still null.
            Transformation_LineColor.OnTransformation-=_OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, System.EventArgs e)
        {
            try
            {
                // The table is rebuilt on every event as three pairs: input 0 maps to output 0,
                // input 1 to 1 and input 2 to 2.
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
                // The function receives the current LineColor, the bound value, the table, the
                // line and a fixed id, and its result becomes the new colour.
                Color _color=Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor,_Value,_parameters,Client,new Guid("e6b49b1a-1ddf-4b34-926d-fc1b6b670403"));
                Client.LineColor=_color;
            }
            catch (Exception ex)
            {
                // Any failure is logged as a warning with event id 0. Because the assignment is
                // the last step, LineColor then keeps its previous colour.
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
                // An exception from the start hook is logged and not rethrown, so loading still
                // completes with the handler already attached.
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
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
