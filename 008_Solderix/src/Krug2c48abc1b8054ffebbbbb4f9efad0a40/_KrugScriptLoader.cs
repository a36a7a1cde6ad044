/*
 * Drives a StrightLine's Visibility from a bound boolean argument each time the
 * "Transformation_Visibility" event source raises OnTransformation. _KrugScriptLoad caches the
 * module, its client, the bound argument looked up by Guid and the named event sources. It then
 * hooks the handler through an EventProxy and calls _StartUserCode, and _Stop undoes these steps
 * in reverse order. The handler passes a false/true to 0/1 table, the current visibility and the
 * bound argument to AlgorithmBasicTransformVisibilityX.FunctionExpression, and stores the result
 * on the client. Exceptions in the handler and the hooks are traced as warnings and not rethrown.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using pobjects=Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.Module.Functional;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Transform.Helper;
using Krug.Tools.Scripting.Primitive.Logical;
namespace Krug2c48abc1b8054ffebbbbb4f9efad0a40
{
    public sealed class _KrugScriptLoader:
        MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        StrightLine Client;
        Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Keeping this proxy instance lets _Stop remove exactly the OnEvent delegate that
        /// _KrugScriptLoad added.
        /// </summary>
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        Krug.GraphicEngine.Primitives.StrightLine _primitive;
        Krug.GraphicEngine.Transformation Transformation_Visibility;
        Krug.Tools.Binding.BoundValue _Value;
        public bool Value
        {
            get
            {
                // When no argument is bound, the getter falls back to the AsBoolean of a new
                // Boolean-typed AttributeValue instead of throwing.
                if(_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Writes are dropped silently while nothing is bound.
                if(_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }
        public  void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
            // The Guid picks the argument from the module's ArgumentEngine. If the engine is not
            // an ArgumentEngineWithBoundValues, the cast throws and the event is never hooked.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b9-7984-4d08-869b-5e5796312805"));
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // This must come before the proxy field is nulled on the next line, because the
            // delegate being removed is read from that field.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
            // This is the lookup table for FunctionExpression. The first pair holds input false
            // with output 0, and the second holds input true with output 1. Inputs are
            // Object-typed AttributeValues and outputs are Int32.
            Krug.GraphicEngine.Algorithms.InOutValuePairCollection in_out_pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
            {
            Krug.Tools.AttributeValue in0=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
            in0.AsObject=false;
            Krug.Tools.AttributeValue out0=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
            out0.AsInt32=0;
            in_out_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(in0,out0));
            }
            {
            Krug.Tools.AttributeValue in1=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
            in1.AsObject=true;
            Krug.Tools.AttributeValue out1=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
            out1.AsInt32=1;
            in_out_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(in1,out1));
            }
            // Client.Visibility is assigned only after this call returns, so an exception here
            // leaves the old visibility in place.
            Krug.GraphicEngine.VisibilityX _bmmh = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression (
        (Krug.GraphicEngine.VisibilityX) Client.Visibility,
        
        this._Value,
        in_out_pairs,Client,
        new Guid("e7532bd2-9daf-4e0f-a33d-f3d77866e58c"));
        
        Client.Visibility= _bmmh;
        }
        catch (Exception exc)
        {
        // Any failure, such as a failed cast of Client.Visibility, is traced as a warning with
        // event id 0 and swallowed, so it never reaches whoever raised OnTransformation.
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,exc);
        }
        finally
        {
        }}
        /// <summary>
        /// Runs last in _KrugScriptLoad, after the handler is attached. Exceptions are logged, so
        /// loading still completes.
        /// </summary>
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
        /// Runs first in _Stop, while the subscription is still in place, with the same
        /// log-and-continue handling.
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
