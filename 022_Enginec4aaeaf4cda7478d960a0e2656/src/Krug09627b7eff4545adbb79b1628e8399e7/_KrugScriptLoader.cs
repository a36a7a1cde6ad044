/*
 * Recomputes a graphic Group's Visibility from one bound Boolean argument each time the visibility
 * transformation raises OnTransformation. _KrugScriptLoad must run first: it caches the module,
 * the Group and the bound value, then subscribes an EventProxy built around
 * OnOnTransformationVisibility. The handler passes a true-to-0, false-to-1 table, the bound value
 * and the current Visibility to FunctionExpression and stores the result. _Stop detaches the
 * subscription and clears the references.
 */
namespace Krug09627b7eff4545adbb79b1628e8399e7 {
    
    
    /// <summary>
    /// Deriving from MarshalByRefObject lets a host in another application domain call this
    /// instance through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private Krug.GraphicEngine.Group Client;

        private Krug.Tools.Scripting.ScriptModule Module;

        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;

        private Krug.GraphicEngine.Group _primitive;

        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        
        /// <summary>
        /// Looked up by Guid at load and handed to FunctionExpression as the input; the Value
        /// accessors treat null as unbound.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        
        /// <summary>
        /// When nothing is bound, the getter returns what a new Boolean AttributeValue reports and
        /// the setter drops the write, so setting Value before load has no effect.
        /// </summary>
        public bool Value {
            get {
                if ((this._Value == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return this._Value.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._Value != null)) {
                    this._Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// The proxy is created before it is subscribed, and Client and _Value are set before any
        /// event can reach the handler. Each cast throws InvalidCastException if the engine or a
        /// named source has another type.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Group)(module.Client));
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new System.Guid("8a570020-2a05-499a-911f-67f8393b9aa6"));
            this._OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));
            this._primitive = ((Krug.GraphicEngine.Group)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this.Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // A new delegate over the same proxy and method compares equal to the one added at
            // load, so this removes it. It reads the proxy, so it must run before the proxy is
            // nulled.
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_Visibility = null;
        }

        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                // The table is rebuilt on every event, with the true pair added first and the
                // false pair second.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection _functionArguments = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue _attrVal = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                _attrVal.AsObject = true;
                Krug.Tools.AttributeValue _attrValOut = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _attrValOut.AsInt32 = 0;
                _functionArguments.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_attrVal, _attrValOut));
                Krug.Tools.AttributeValue _attrVal_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                _attrVal_0.AsObject = false;
                Krug.Tools.AttributeValue _attrValOut_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _attrValOut_0.AsInt32 = 1;
                _functionArguments.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_attrVal_0, _attrValOut_0));
                Krug.GraphicEngine.VisibilityX VisibilityResult = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, _functionArguments, this.Client, new System.Guid("c394a052-fb72-41e2-8dc7-133e883177ad"));
                this.Client.Visibility = VisibilityResult;
            }
            catch (System.Exception e_0) {
                // The exception is logged as a Warning with id 0 and not rethrown. If
                // FunctionExpression throws, the assignment is skipped and Visibility keeps its
                // old value.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e_0);
            }
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// Runs first in _Stop, while the subscription is still in place. Its try/catch lets _Stop
        /// continue after an exception.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
