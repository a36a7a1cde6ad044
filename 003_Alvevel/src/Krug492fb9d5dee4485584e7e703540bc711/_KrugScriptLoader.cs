/*
 * Ties a group's visibility to a bound Boolean script argument. On load it stores the module, the
 * group client and the bound value, and resolves the _primitive and Transformation_Visibility
 * event sources by name. It then subscribes a proxied handler, so every OnTransformation event
 * reruns the visibility computation. _Stop reverses this after the user stop hook and leaves the
 * event-source fields null.
 */
namespace Krug492fb9d5dee4485584e7e703540bc711 {
    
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
    
    
    /// <summary>
    /// Deriving from MarshalByRefObject lets the host call this instance by reference across
    /// application domain boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private Krug.GraphicEngine.Group Client;
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        
        private Krug.GraphicEngine.Group _primitive;
        
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        
        private Krug.Tools.Binding.BoundValue _Value;
        
        /// <summary>
        /// Before load, the getter returns the Boolean of a default-constructed Boolean
        /// AttributeValue, and the setter does nothing.
        /// </summary>
        public bool Value {
            get {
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
            Client = ((Krug.GraphicEngine.Group)(module.Client));
            // Requires an ArgumentEngineWithBoundValues. A different engine type throws
            // InvalidCastException and leaves the handler unhooked.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(module.ArgumentEngine)).GetBoundValue(new System.Guid("13aefc58-b58f-436a-ad92-cb77dd2f6779"));
            _OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(OnOnTransformationVisibility));
            _primitive = ((Krug.GraphicEngine.Group)(Module.Client.GetEventSourceInstance("_primitive")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            // The subscription uses the proxy created above, and the same instance is needed to
            // remove it in _Stop.
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        
        public void _Stop() {
            _StopUserCode();
            // This must run while both the event source and the proxy are still set, since nulling
            // either first would throw NullReferenceException.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }
        
        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                // The table pairs true with 0 and false with 1, in that order, each stored as a
                // Boolean-to-Int32 pair of AttributeValues.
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
                // FunctionExpression combines the group's current visibility, the bound value, the
                // table and a fixed GUID. The result is written back to Client.Visibility.
                Krug.GraphicEngine.VisibilityX visibilityX = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, value, Client, new System.Guid("81b14b7b-20b6-46bc-8926-6b3393d24f61"));
                Client.Visibility = visibilityX;
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void _StartUserCode() {
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
