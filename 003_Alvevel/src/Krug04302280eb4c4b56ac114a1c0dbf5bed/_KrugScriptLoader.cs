/*
 * Links a straight-line primitive to a bound Boolean argument that sets its visibility.
 * _KrugScriptLoad caches the module, the client, the bound value and two event sources looked up
 * by name. It then hooks a proxied handler to the transformation event, and each firing recomputes
 * Client.Visibility. _Stop detaches the handler and clears those fields, so it expects a load to
 * have run first.
 */
namespace Krug04302280eb4c4b56ac114a1c0dbf5bed {
    
    using Gdi=System.Drawing;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Primitives;
    
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;
    using Krug.Tools;
    using Krug.Tools.Binding;
    
    
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        
        private Krug.Tools.Binding.BoundValue _Value;
        
        public bool Value {
            get {
                // With no bound value, reads fall back to the Boolean of a freshly made Boolean
                // AttributeValue, and writes are dropped.
                if ((_Value == null)) {
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value != null)) {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            Module = module;
            Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
            // The argument engine must be an ArgumentEngineWithBoundValues. An engine of another
            // type throws InvalidCastException here, before the event is hooked.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(module.ArgumentEngine)).GetBoundValue(new System.Guid("b64f3d63-0ee4-403a-bc40-4521a9556924"));
            // Only the proxy's OnEvent is subscribed, so _Stop must remove it through this same
            // proxy instance.
            _OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(OnOnTransformationVisibility));
            _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        
        public void _Stop() {
            _StopUserCode();
            // Unsubscribing has to come before the nulling below, because the removal dereferences
            // both fields.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }
        
        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                // Two pairs are built in order: Boolean true with Int32 0, then false with Int32
                // 1. FunctionExpression gets this table along with the current visibility, the
                // bound value, the client and a fixed GUID. Its result replaces Client.Visibility.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection value = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue value1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
                value1.AsObject = true;
                Krug.Tools.AttributeValue value2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                value2.AsInt32 = 0;
                value.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(value1, value2));
                Krug.Tools.AttributeValue value3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
                value3.AsObject = false;
                Krug.Tools.AttributeValue value4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                value4.AsInt32 = 1;
                value.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(value3, value4));
                Krug.GraphicEngine.VisibilityX visibilityX = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, value, Client, new System.Guid("e676f0cf-8e0c-4313-b661-a74eedeadcd2"));
                Client.Visibility = visibilityX;
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void _StartUserCode() {
            // Start code runs after the subscription exists. Its exceptions are logged, so loading
            // still completes.
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            // Stop code runs before the unsubscription in _Stop, so it still sees the hooked event
            // source.
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
