/*
 * Recolours a Polyline's LineColor Red or Blue from a bound boolean argument whenever the
 * "Transformation_LineColor" event source raises OnTransformation. _KrugScriptLoad resolves the
 * client, two bound arguments by Guid and the named event sources, attaches the handler through an
 * EventProxy, and finally calls _StartUserCode. _Stop calls _StopUserCode, detaches the handler,
 * then clears the cached fields. Exceptions in the handler and both hooks are logged as warnings
 * and not rethrown.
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
namespace Krugc0f4b0ad6aab4794bc061030d7c28414
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        Polyline Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// The proxy instance is kept so that _Stop detaches the exact OnEvent delegate attached at
        /// load.
        /// </summary>
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        Krug.GraphicEngine.Primitives.Polyline _primitive;
        Krug.GraphicEngine.Transformation Transformation_LineColor;
        Krug.Tools.Binding.BoundValue _Value;
        Krug.Tools.Binding.BoundValue _Visible;
        public bool Value
        {
            get
            {
                // An unbound argument reads as the AsBoolean of a fresh Boolean-typed
                // AttributeValue. Writes in that state are ignored by the setter.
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
                // For the integer argument, an unbound read returns a fresh Int32-typed
                // AttributeValue's AsInt32, and writes are ignored.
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
            Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client;
            // The Guid picks which argument backs Value. The cast fails, and loading stops before
            // attaching, unless the ArgumentEngine is an ArgumentEngineWithBoundValues.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("08960d1f-443d-4db4-a66b-0a6543c3c71f"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d0f70788-bab3-4511-b65e-7812e8683287"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // The detach uses the proxy field, so it must precede clearing that field on the next
            // line.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
            // A true reading gives a Red line. Any other reading, including a non-true unbound
            // fallback, gives Blue.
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
        // A throw from the argument read or the LineColor assignment is traced as a warning with
        // event id 0 and swallowed, keeping the old colour.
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
        /// Runs first in _Stop, before detaching. Exceptions are logged so the rest of teardown
        /// still happens.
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
