/*
 * Drives a Polygon primitive from one bound boolean argument. _KrugScriptLoad takes three bound
 * values from the argument engine by fixed Guid, finds two Transformation event sources by name on
 * the client and attaches one handler to each. The line-color handler sets LineColor to Red for a
 * true Value and Blue otherwise, and the visibility handler derives a new client Visibility from
 * Value with a table pairing false with 0 and true with 1. _Stop depends on fields set by a prior
 * load; handlers and hooks log their exceptions as warnings.
 */
namespace Krug21da4f829cbf48ec9b1589c2d5826f59 {
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Datasources;
    using Krug.GraphicEngine.Primitives;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Configuration;
    using Krug.Tools.Datasources.DataProvider;
    using Krug.Tools.Datasources.DataProvider.OpcShared.Opc;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AuxObjects;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.ScriptView.Configuration;
    using Krug.Tools.Security.Authentication;
    using Krug.Tools.Security.Authentication.DatabaseExtension.Linq;
    using Krug.Tools.Security.Authentication.Linq;
    using Krug.Tools.Servers;
    using Krug.Tools.Type;
    using Krug.Tools.Utility;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Security;
    
    
    /// <summary>
    /// MarshalByRefObject lets callers in another application domain reach an instance by proxy
    /// instead of a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject {
        
        private Polygon Client;
        
        private ScriptModule Module;
        
        /// <summary>
        /// Stored so _Stop unsubscribes with the same proxy instance; a delegate to the same target
        /// and method equals the one subscribed.
        /// </summary>
        private EventProxy _OnOnTransformationLineColor_Proxy;
        
        private EventProxy _OnOnTransformationVisibility_Proxy;
        
        private Polygon _primitive;
        
        private Transformation Transformation_LineColor;
        
        private Transformation Transformation_Visibility;
        
        /// <summary>
        /// Assigned by GetBoundValue during load; the properties handle null as an unbound
        /// argument.
        /// </summary>
        private BoundValue _Value;
        
        private BoundValue _LineColor;
        
        private BoundValue _Visible;
        
        /// <summary>
        /// If unbound, get returns AsBoolean of a new Boolean AttributeValue and set is ignored; if
        /// bound, both use the binding.
        /// </summary>
        public bool Value {
            get {
                if ((this._Value == null)) {
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return this._Value.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._Value != null)) {
                    this._Value.SetValue(new AttributeValue(value));
                }
            }
        }
        
        public object LineColor {
            get {
                if ((this._LineColor == null)) {
                    return new AttributeValue(AttributeValue.TypeCode.Object).AsObject;
                }
                else {
                    return this._LineColor.GetValue().AsObject;
                }
            }
            set {
                if ((this._LineColor != null)) {
                    this._LineColor.SetValue(new AttributeValue(value));
                }
            }
        }
        
        public int Visible {
            get {
                if ((this._Visible == null)) {
                    return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
                }
                else {
                    return this._Visible.GetValue().AsInt32;
                }
            }
            set {
                if ((this._Visible != null)) {
                    this._Visible.SetValue(new AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// Module must be set before the argument lookups and the proxies created before
        /// subscribing; _StartUserCode runs last with all fields set. Failed casts or lookups are
        /// not caught here and reach the caller.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((Polygon)(module.Client));
            // Casting to ArgumentEngineWithBoundValues throws for any other engine type; each
            // argument is keyed by its own fixed Guid.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("fae5b08c-588d-434c-8f50-96b0dce09b6d"));
            this._LineColor = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("64922d86-8bc4-44eb-82c7-a59aa02d5670"));
            this._Visible = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new Guid("bd5abc69-b9e7-48db-95c1-9af6eeedbd0c"));
            this._OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            // These names must match event sources the client exposes, since lookup is by string.
            this._primitive = ((Polygon)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this.Transformation_LineColor = ((Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            this.Transformation_Visibility = ((Transformation)(this.Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            this.Transformation_LineColor.OnTransformation += this._OnOnTransformationLineColor_Proxy.OnEvent;
            this.Transformation_Visibility.OnTransformation += this._OnOnTransformationVisibility_Proxy.OnEvent;
            this._StartUserCode();
        }
        
        /// <summary>
        /// Reverse of the load: stop hook first with handlers still attached, then detach, then
        /// drop references. Without a prior load the null transformation fields make it throw.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            this.Transformation_LineColor.OnTransformation -= this._OnOnTransformationLineColor_Proxy.OnEvent;
            this.Transformation_Visibility.OnTransformation -= this._OnOnTransformationVisibility_Proxy.OnEvent;
            this._OnOnTransformationLineColor_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
        
        /// <summary>
        ///Обработчик НАЧАЛО. </summary>
        private void OnOnTransformationLineColor(object sender, EventArgs e) {
            // Reading Value via the property gives the default boolean when unbound; e.g. true
            // stores Color.Red in LineColor and false stores Color.Blue.
            try {
                if ((this.Value == true)) {
                    this.LineColor = System.Drawing.Color.Red;
                }
                else {
                    this.LineColor = System.Drawing.Color.Blue;
                }
            }
            catch (System.Exception ex) {
                // Any exception is logged as a Warning with event id 0 and is not rethrown to the
                // raising transformation.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void OnOnTransformationVisibility(object sender, EventArgs e) {
            try {
                // Recreated per event with two pairs, each an Object input holding a boxed boolean
                // and an Int32 output: false with 0, true with 1.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue Value0 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Object);
                Value0.AsObject = false;
                Krug.Tools.AttributeValue Value1 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Int32);
                Value1.AsInt32 = 0;
                _Pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Value0, Value1));
                Krug.Tools.AttributeValue Value2 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Object);
                Value2.AsObject = true;
                Krug.Tools.AttributeValue Value3 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Int32);
                Value3.AsInt32 = 1;
                _Pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Value2, Value3));
                // Takes the current Visibility, the _Value binding itself, the table, the client
                // and a fixed Guid; the result replaces Client.Visibility only if the call returns
                // without throwing.
                Krug.GraphicEngine.VisibilityX Expression = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, _Pairs, this.Client, new Guid("f6c2eaf1-5752-44e9-b91c-2e1974d92c3f"));
                this.Client.Visibility = Expression;
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Start hook at the end of _KrugScriptLoad; exceptions in its try are logged rather than
        /// failing the load.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Stop hook at the start of _Stop; logging its exceptions lets the detach steps run.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
