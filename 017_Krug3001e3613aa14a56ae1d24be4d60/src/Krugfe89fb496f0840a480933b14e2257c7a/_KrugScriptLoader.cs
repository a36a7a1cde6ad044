/*
 * Ties a rectangle's line colour to one bound boolean argument. _KrugScriptLoad caches the
 * Rectangle client and the bound value, finds the colour Transformation by name, and subscribes a
 * proxied handler to its OnTransformation event. Each time the event is raised, the handler builds
 * a false-to-0, true-to-1 table, passes it with the current colour and the bound value to the
 * Discret colour algorithm, and writes the result to LineColor. _Stop detaches that single
 * subscription and clears the references.
 */
namespace Krugfe89fb496f0840a480933b14e2257c7a {
    using System;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting;
    using Krug.Tools.Maths;
    using Krug.Tools.Maths.SystemOfCoordinates;
    using Krug.Tools;
    using Krug.Tools.Collections;
    using Krug.Tools.Binding;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Primitives;
    using System.Drawing;
    /// <summary>
    /// MarshalByRefObject lets hosts in other application domains use this loader through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject {
        
        /// <summary>
        /// The rectangle whose LineColor is recomputed. It is set by casting module.Client and
        /// throws on load if the client is not a Rectangle.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        /// <summary>
        /// The only proxy here. _Stop must unsubscribe through this same instance.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        
        private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        
        /// <summary>
        /// The bound argument found by GUID at load and fed to the colour algorithm. It is null
        /// before load.
        /// </summary>
        private BoundValue _Value;
        
        public bool Value {
            get {
                if ((_Value == null)) {
                    // Before load, the getter returns the default reading of a new Boolean
                    // AttributeValue.
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return _Value.GetValue().AsBoolean;
            }
            set {
                // Writes are ignored when no binding exists.
                if ((_Value != null)) {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// Called once by the host before the colour transformation can fire. It sets up the state
        /// the handler and _Stop use.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.Rectangle)(module.Client));
            // Requires an ArgumentEngineWithBoundValues, otherwise the cast throws. The GUID
            // selects the argument.
            this._Value = ((BoundValue)(((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("9efa9d84-4c7a-468d-af05-6591db7e1c0c"))));
            this._OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._primitive = ((Krug.GraphicEngine.Primitives.Rectangle)(Module.Client.GetEventSourceInstance("_primitive")));
            // If the name lookup returns null, the += below throws and the load stops there.
            this.Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            // The start hook runs after the handler is attached.
            this._StartUserCode();
        }
        
        /// <summary>
        /// Runs the stop hook, then unsubscribes using the still-held proxy, then clears fields. A
        /// second call throws because Transformation_LineColor is already null.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this._OnOnTransformationLineColor_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
        }
        
        public _KrugScriptLoader() {
        }
        
        /// <summary>
        /// Recomputes Client.LineColor whenever the colour transformation is raised.
        /// </summary>
        private void OnOnTransformationLineColor(object sender, System.EventArgs e) {
            try {
                // The table is rebuilt per event: false paired with 0, then true paired with 1.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValuePairCollectionExpression = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue InOutValueExpression = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AttributeValue);
                InOutValueExpression.AsObject = false;
                Krug.Tools.AttributeValue InOut2ValueExpression = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                InOut2ValueExpression.AsInt32 = 0;
                InOutValuePairCollectionExpression.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(InOutValueExpression, InOut2ValueExpression));
                Krug.Tools.AttributeValue InOutValue1Expression = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AttributeValue);
                InOutValue1Expression.AsObject = true;
                Krug.Tools.AttributeValue InOut2Value1Expression = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                InOut2Value1Expression.AsInt32 = 1;
                InOutValuePairCollectionExpression.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(InOutValue1Expression, InOut2Value1Expression));
                // Receives the current colour, the bound value, the table, the client and a fixed
                // GUID. The returned Color is assigned only if this call succeeds.
                System.Drawing.Color ColorExpression = AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, InOutValuePairCollectionExpression, this.Client, new System.Guid("ca187f43-c868-430a-b62f-b9626a4b2ca0"));
                this.Client.LineColor = ColorExpression;
            }
            catch (System.Exception ex) {
                // Logged as a warning with id 0 and swallowed, so LineColor stays unchanged on
                // error.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Code in this try block runs at the end of load. Its exceptions are logged so the load
        /// still finishes.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Runs first in _Stop, before the handler is detached. Exceptions are logged.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
    }
}
