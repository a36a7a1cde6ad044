/*
 * Switches a StrightLine's LineColor between Red and Blue according to a bound boolean argument
 * whenever the "Transformation_LineColor" event source raises OnTransformation. _KrugScriptLoad
 * fetches the client, two bound arguments identified by Guid and the named event sources,
 * subscribes the handler via an EventProxy and then calls _StartUserCode. _Stop reverses this:
 * user stop code first, then unsubscribing, then clearing the fields. The handler and both hooks
 * log exceptions as warnings instead of rethrowing them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using pobjects=Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.Module.Functional;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Transform.Helper;
using Krug.Tools.Scripting.Primitive.Logical;
namespace Krug4f526b809ac144e0826e3e87c6bd02a4
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        StrightLine Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// This proxy is retained so that _Stop unsubscribes the identical OnEvent delegate that
        /// load subscribed.
        /// </summary>
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        Krug.GraphicEngine.Primitives.StrightLine _primitive;
        Krug.GraphicEngine.Transformation Transformation_LineColor;
        Krug.Tools.Binding.BoundValue _Value;
        Krug.Tools.Binding.BoundValue _Visible;
        public bool Value
        {
            get
            {
                // With no bound argument, the getter yields the AsBoolean of a new Boolean-typed
                // AttributeValue, and the setter discards writes.
                if(_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                if(_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }
        public int Visible
        {
            get
            {
                // For the integer argument, an unbound read yields a new Int32-typed
                // AttributeValue's AsInt32, and the setter discards writes.
                if(_Visible == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                return _Visible.GetValue().AsInt32;
            }
            set
            {
                if(_Visible != null)
                    _Visible.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }
        public  void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
            // The argument is looked up by this Guid. The engine cast throws unless the
            // ArgumentEngine is an ArgumentEngineWithBoundValues, and then nothing gets
            // subscribed.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b0423545-6ee7-432a-ba9c-b44b0b3a6845"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("407285c4-df3f-40b0-a7df-470cfe5b5234"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The proxy field is read here, so this removal has to run before it is set to null
            // below.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
            // A true reading selects Red. Everything else, including the unbound fallback when it
            // is not true, selects Blue.
            if(Value ==true)
            {
            Client.LineColor=Color.Red;
            }
            else
            {
            Client.LineColor=Color.Blue;
            }
        }
        catch (Exception exc)
        {
        // Exceptions from the argument read or the colour assignment are traced as a warning with
        // event id 0 and swallowed, leaving LineColor unchanged.
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,exc);
        }
        finally
        {
        }}
        private void _StartUserCode()
        {
        try
           {
           }
        catch (Exception e)
           {
           Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,e);
           }
        }
        /// <summary>
        /// Invoked at the start of _Stop, before unsubscribing. Anything thrown in its try block is
        /// logged and teardown proceeds.
        /// </summary>
        private void _StopUserCode()
        {
        try
           {
           }
        catch (Exception e)
           {
           Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,e);
           }
        }
    }
}
