/*
 * Drives a polyline's line colour and visibility from one bound boolean argument. The host calls
 * _KrugScriptLoad with a ScriptModule. That call caches the module's client primitive and the
 * bound value, looks up two Transformation event sources by name, and hooks each one's
 * OnTransformation event through its own EventProxy. Each time one of those events is raised, the
 * matching handler builds a two-entry table (false to 0, true to 1), passes it to an engine
 * algorithm with the current property and the bound value, and writes the result back onto the
 * client. _Stop undoes the hookup, so it only works after a successful load.
 */
namespace Krug776ccd369582445a9e3f6861362f8b5f {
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
    /// Because this class derives from MarshalByRefObject, a host in another application domain
    /// calls it through a proxy rather than receiving a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject {
        
        /// <summary>
        /// The handlers read and write this primitive. Load fills it by casting module.Client, so a
        /// module whose client is not a Polyline makes the load throw InvalidCastException.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polyline Client;
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        /// <summary>
        /// This proxy wraps OnOnTransformationLineColor. _Stop still needs the same instance,
        /// because unsubscribing matches on this proxy's OnEvent target.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        
        private Krug.GraphicEngine.Primitives.Polyline _primitive;
        
        /// <summary>
        /// This event source triggers the line-colour update. It is null before load and after
        /// _Stop.
        /// </summary>
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        
        /// <summary>
        /// Load looks up this bound argument by GUID, and both handlers pass it to the algorithms.
        /// It stays null until load, and the Value property allows for that.
        /// </summary>
        private BoundValue _Value;
        
        public bool Value {
            get {
                if ((_Value == null)) {
                    // Before load there is no binding, so the getter returns whatever a fresh
                    // Boolean AttributeValue reports instead of throwing.
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return _Value.GetValue().AsBoolean;
            }
            set {
                // With no binding the write is silently dropped. Otherwise the bool is wrapped in
                // a new AttributeValue and passed to SetValue.
                if ((_Value != null)) {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// Connects the loader to a module. The host must call this once before any transformation
        /// event can reach the handlers.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.Polyline)(module.Client));
            // The argument engine must be an ArgumentEngineWithBoundValues or this cast throws.
            // The GUID picks the bound argument that feeds both transformations.
            this._Value = ((BoundValue)(((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("138a5d85-6373-400a-beab-3518badaa71e"))));
            // The proxies are created before the subscriptions below, because those subscriptions
            // point at each proxy's OnEvent, not at the handlers themselves.
            this._OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));
            this._primitive = ((Krug.GraphicEngine.Primitives.Polyline)(Module.Client.GetEventSourceInstance("_primitive")));
            // Both transformations are found by fixed names. If a lookup returns null, the +=
            // below throws NullReferenceException and the load stops partway.
            this.Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            this.Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            // User start code runs only after both events are hooked.
            this._StartUserCode();
        }
        
        /// <summary>
        /// Tears down in reverse order: user stop code first, then unsubscription, then releasing
        /// references. It reads the transformation fields before nulling them, so it must follow a
        /// successful load and run only once.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            // A new EventHandler over the same proxy's OnEvent compares equal to the one added at
            // load, so -= removes it. Nulling the proxies before these lines would make them
            // throw.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(this._OnOnTransformationLineColor_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            // Dropping these references lets the proxies, the primitive and the transformations be
            // collected once the host lets go of them.
            this._OnOnTransformationLineColor_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
            this.Transformation_Visibility = null;
        }
        
        public _KrugScriptLoader() {
        }
        
        /// <summary>
        /// Recomputes Client.LineColor each time the colour transformation fires.
        /// </summary>
        private void OnOnTransformationLineColor(object sender, System.EventArgs e) {
            try {
                // The table is rebuilt on every call. Its entries go in order: input false with
                // output Int32 0, then input true with output 1.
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
                // The Discret algorithm gets the current colour, the bound value, the table, the
                // client and a fixed GUID. Its returned Color replaces LineColor only if the call
                // does not throw.
                System.Drawing.Color ColorExpression = AlgorithmBasicTransformColor.FunctionExpressionDiscret(this.Client.LineColor, this._Value, InOutValuePairCollectionExpression, this.Client, new System.Guid("2207b047-ce4c-496b-b591-f4da6c917711"));
                this.Client.LineColor = ColorExpression;
            }
            catch (System.Exception ex) {
                // Every failure is logged as a warning with event id 0 and swallowed. The event
                // source never sees an exception, and LineColor keeps its previous value.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Same pattern as the colour handler, applied to Client.Visibility whenever the visibility
        /// transformation fires.
        /// </summary>
        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                // This is the same false-to-0, true-to-1 table as the colour handler, built fresh
                // for each event.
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
                // This calls FunctionExpression rather than the Discret form used for colour. The
                // resulting VisibilityX is assigned only when the call succeeds.
                Krug.GraphicEngine.VisibilityX VisibilityExpression = AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, InOutValuePairCollectionExpression, this.Client, new System.Guid("58ec32d8-3f87-44cd-b54a-91d89d7233df"));
                this.Client.Visibility = VisibilityExpression;
            }
            catch (System.Exception ex) {
                // Failures are logged at warning level and swallowed, so the current visibility
                // stays as it was.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Code placed in this try block runs at the end of _KrugScriptLoad, after both events are
        /// hooked. Its exceptions are logged as warnings, so the load still completes.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// _Stop runs this first, while both subscriptions are still live. Exceptions here are
        /// logged and do not stop the unsubscription that follows.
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
