/*
 * Colours an Ellipse's outline from a bound boolean argument each time the
 * "Transformation_LineColor" event source raises OnTransformation: Red when the argument reads
 * true, Blue otherwise. _KrugScriptLoad caches the module, the client, two bound arguments looked
 * up by Guid and the named event sources, hooks the handler through an EventProxy and then calls
 * _StartUserCode. _Stop calls _StopUserCode before unhooking and clearing the references. Failures
 * in the handler and the hooks are traced as warnings rather than rethrown.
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
namespace Krug34be43a4cf57418287379130220a1d0e
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        Krug.GraphicEngine.Primitives.Ellipse Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// The same proxy instance is kept so that _Stop can remove the very OnEvent delegate added
        /// at load.
        /// </summary>
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        Krug.GraphicEngine.Primitives.Ellipse _primitive;
        Krug.GraphicEngine.Transformation Transformation_LineColor;
        Krug.Tools.Binding.BoundValue _Value;
        Krug.Tools.Binding.BoundValue _Visible;
        public bool Value
        {
            get
            {
                // When nothing is bound, the getter returns the AsBoolean of a new Boolean-typed
                // AttributeValue, and the setter below ignores writes.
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
                // Same fallback for the integer argument: an unbound read returns a new
                // Int32-typed AttributeValue's AsInt32, and writes are dropped.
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
            Client = (Krug.GraphicEngine.Primitives.Ellipse)module.Client;
            // Each Guid selects one argument from the module's ArgumentEngine. The engine must be
            // an ArgumentEngineWithBoundValues, or the cast throws before any subscription is
            // made.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a698824b-54a1-4718-af84-75d6e915bbc1"));
            _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d3bd753a-3b8e-4606-983b-8126cd0cc0a3"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // This has to precede nulling the proxy field on the next line, since the delegate
            // being removed is read from it.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
            // Only a true reading paints Red. Every other reading, including the unbound fallback
            // when it is not true, paints Blue.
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
        // A throw from reading the argument or setting LineColor is traced as a warning with event
        // id 0 and swallowed, so the colour stays as it was.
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
        /// Called before the event is unhooked in _Stop. Exceptions in its try block are logged and
        /// teardown continues.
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
