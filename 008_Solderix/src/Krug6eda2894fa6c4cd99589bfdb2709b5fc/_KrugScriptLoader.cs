/*
 * Paints a StrightLine's line Red or Blue from a bound boolean argument each time the
 * "Transformation_LineColor" source raises OnTransformation. At load the client, two Guid-keyed
 * bound arguments and the named event sources are cached, the handler is wired through an
 * EventProxy, and _StartUserCode runs last. _Stop runs _StopUserCode, unwires the handler and
 * nulls the cached references, in that order. The handler and the hooks trace exceptions as
 * warnings and carry on.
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
namespace Krug6eda2894fa6c4cd99589bfdb2709b5fc
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        StrightLine Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// The proxy stays referenced between load and stop so the same OnEvent delegate can be
        /// removed later.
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
                // If no argument was bound, the getter returns the AsBoolean of a newly made
                // Boolean-typed AttributeValue, and the setter does nothing.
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
                // The integer argument uses the same rule: when unbound, reads return a new
                // Int32-typed AttributeValue's AsInt32 and writes are skipped.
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
            // The Guid names the argument to bind. A module whose ArgumentEngine is not an
            // ArgumentEngineWithBoundValues makes this cast throw before the handler is wired.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("376cef4a-2b9c-49ba-a36b-9fa2bb841c08"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("44c1939d-bb31-4320-8870-e3ed85bade5b"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // This reads the proxy field, so it must run before that field is cleared on the
            // following line.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
            // Red is chosen only for a true reading. All other readings, the unbound fallback
            // included when not true, fall to Blue.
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
        // A failure reading the argument or setting LineColor is traced as a warning with event id
        // 0 and swallowed, so the colour is left as before.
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
        /// First step of _Stop, before the handler is unwired. An exception in its try block is
        /// logged and teardown goes on.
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
