using System.Windows.Forms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Logging.StackTraceSupport;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.AttributeBasedScripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Attribute=Krug.Tools.Scripting.AttributeBasedScripting.Attribute;
namespace Krug2dacd838f7e44e1da9b5be3d8533779f
{
    using System;
    using Krug=Krug.GraphicEngine.Group;
    public sealed class _KrugScriptLoader:MarshalByRefObject,IStandartScript
    {
        private Krug Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationVisibility_Proxy;
        private Group _primitive;
        private Transformation Transformation_Visibility;
        /// <summary>
        /// Holds the bound argument used by both the Value property and the handler. It is assigned
        /// before the subscription so the handler can rely on it.
        /// </summary>
        private BoundValue _Value;
        public bool Value
        {
            // The getter reads the bound value as a Boolean, even though this script's table uses
            // integer inputs. Without a bound value, it returns a fresh Boolean-typed
            // AttributeValue's Boolean, and the setter ignores writes.
            get{return _Value==null?new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean:_Value.GetValue().AsBoolean;}
            set{if(_Value!=null)_Value.SetValue(new AttributeValue(value));}
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client=(Krug)module.Client;
            _Value=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("21482e01-04b7-4713-b862-b01d4ef4d95f"));
            // The proxy is stored so that _Stop can remove the exact delegate subscribed here.
            _OnOnTransformationVisibility_Proxy=new EventProxy(OnOnTransformationVisibility);
            _primitive=(Group)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility=(Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            Transformation_Visibility.OnTransformation+=_OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // This must run before the proxy is set to null, or the removal would dereference
            // null. Calling _Stop twice throws, because Transformation_Visibility has already been
            // cleared.
            Transformation_Visibility.OnTransformation-=_OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy=null;
            _primitive=null;
            Transformation_Visibility=null;
            
        }
        /// <summary>
        /// Sender and event arguments are ignored, and every input comes from fields.
        /// </summary>
        private void OnOnTransformationVisibility(object sender,EventArgs e)
        {
            try
            {
                {
                    var _res=new InOutValuePairCollection();
                    // A new table is built on each event. Input 0 maps to output 0, 1 to 1 and 2
                    // to 2, with the inputs stored as objects.
                    _res.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject=0},new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=0}));
                    _res.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject=1},new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=1}));
                    _res.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject=2},new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=2}));
                    Client.Visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_res,(IScriptModuleClient)Client,new Guid("43643f3c-d953-4abb-bde4-d3ff25f86d25"));
                }
            }
            catch(Exception exception)
            {
                // An exception from FunctionExpression or the Visibility setter is logged as a
                // warning and swallowed, so it never reaches the event source. When
                // FunctionExpression throws, Visibility keeps its prior value.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,exception);
            }
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,_e);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch(Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,_e);
            }
        }
    }
}
