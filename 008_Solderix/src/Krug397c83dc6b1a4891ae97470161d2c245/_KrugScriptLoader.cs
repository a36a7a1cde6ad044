/*
 * Sets an Arc's LineColor to Red or Blue from a bound boolean argument whenever the
 * "Transformation_LineColor" event source fires OnTransformation. Loading resolves the module's
 * client, two bound arguments by Guid and the named event sources, then attaches the handler
 * through an EventProxy before calling _StartUserCode. Stopping calls _StopUserCode first, then
 * detaches the handler and drops the cached references. Errors in the handler and the hooks are
 * logged as warnings and not propagated.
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
namespace Krug397c83dc6b1a4891ae97470161d2c245
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        Arc Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// This field holds the proxy whose OnEvent is both added at load and removed at stop, so
        /// the same instance must survive between the two calls.
        /// </summary>
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        Krug.GraphicEngine.Primitives.Arc _primitive;
        Krug.GraphicEngine.Transformation Transformation_LineColor;
        Krug.Tools.Binding.BoundValue _Value;
        Krug.Tools.Binding.BoundValue _Visible;
        public bool Value
        {
            get
            {
                // An unbound argument reads as the AsBoolean of a freshly built Boolean-typed
                // AttributeValue, and the setter silently ignores writes.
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
                // Unbound reads of the integer argument return a new Int32-typed AttributeValue's
                // AsInt32, and writes are ignored.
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
            Client = (Krug.GraphicEngine.Primitives.Arc)module.Client;
            // The cast requires the module's ArgumentEngine to be an
            // ArgumentEngineWithBoundValues. A failure here aborts the load before the handler is
            // attached.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6632ddc3-1a6e-4496-943c-48cd26c0d828"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("18c810ab-3776-4d7b-86ce-2e4c408b617a"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.Arc)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Detaching must happen while the proxy field is still set, because the next line
            // clears it.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
            // True gives Red. Any other reading, bound or fallback, gives Blue.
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
        // If the argument read or the LineColor assignment throws, the exception is traced as a
        // warning with event id 0 and swallowed, so the previous colour remains.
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
        /// Runs ahead of detaching in _Stop. A thrown exception is logged and the remaining
        /// teardown still runs.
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
