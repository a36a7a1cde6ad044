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
namespace Krugcc611e4601c241d69e6d8461c85e2b9b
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
        /// Holds the bound argument shared by the Value property and the handler. It is assigned
        /// before the handler is attached.
        /// </summary>
        private BoundValue _Value;
        public bool Value
        {
            // If no bound value exists, the getter returns a fresh Boolean-typed AttributeValue's
            // Boolean and the setter does nothing, so neither throws.
            get{return _Value==null?new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean:_Value.GetValue().AsBoolean;}
            set{if(_Value!=null)_Value.SetValue(new AttributeValue(value));}
        }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client=(Krug)module.Client;
            _Value=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("13aefc58-b58f-436a-ad92-cb77dd2f6779"));
            // The proxy is kept in a field because only the same OnEvent delegate can be removed
            // again in _Stop.
            _OnOnTransformationVisibility_Proxy=new EventProxy(OnOnTransformationVisibility);
            _primitive=(Group)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility=(Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            Transformation_Visibility.OnTransformation+=_OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Detaching has to precede nulling the proxy, otherwise this line would dereference
            // null. Calling _Stop a second time throws, because Transformation_Visibility is
            // already null.
            Transformation_Visibility.OnTransformation-=_OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy=null;
            _primitive=null;
            Transformation_Visibility=null;
            
        }
        /// <summary>
        /// Sender and e play no part, and the inputs are all read from fields.
        /// </summary>
        private void OnOnTransformationVisibility(object sender,EventArgs e)
        {
            try
            {
                {
                    var _res=new InOutValuePairCollection();
                    // The table is rebuilt on each event, with input true paired with output 0 and
                    // input false with output 1.
                    _res.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject=true},new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=0}));
                    _res.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {AsObject=false},new AttributeValue(AttributeValue.TypeCode.Int32) {AsInt32=1}));
                    Client.Visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_res,(IScriptModuleClient)Client,new Guid("81b14b7b-20b6-46bc-8926-6b3393d24f61"));
                }
            }
            catch(Exception exception)
            {
                // If FunctionExpression throws, Visibility is not reassigned and keeps its prior
                // value. The exception is logged instead of reaching the event source.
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
