/*
 * Toggles the visibility of a straight-line primitive whenever its visibility transformation
 * fires, using a boolean bound through the module's argument engine. _KrugScriptLoad records the
 * module and client, resolves the binding by GUID and subscribes the handler to the named
 * transformation via an EventProxy. _Stop later unsubscribes through that same proxy instance. On
 * each event the handler builds a table pairing false with 0 and true with 1.
 * AlgorithmBasicTransformVisibilityX.FunctionExpression combines it with the current Visibility
 * and the binding, and the returned VisibilityX replaces the line's Visibility.
 */
namespace Krug74a286ac71a44b14951070c19c212d67 {
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Primitives;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        private ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        private Krug.Tools.Binding.BoundValue _Value;
        public bool Value {
            get {
                // With no binding, the getter returns AsBoolean of a new Boolean-typed
                // AttributeValue, and the setter silently discards the value.
                if ((_Value == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return _Value.GetValue().AsBoolean;
            }
            set {
                if ((_Value != null)) {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
            // The cast throws InvalidCastException unless ArgumentEngine is an
            // ArgumentEngineWithBoundValues. Module has to be assigned beforehand for this line to
            // reach it.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new System.Guid("07e9afa4-52c0-480a-85f8-51ff768c467c"));
            // The proxy lives in a field so that _Stop can unsubscribe a delegate equal to this
            // one.
            _OnOnTransformationVisibility_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));
            this._primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
            this.Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _StartUserCode();
        }
        public void _Stop() {
            _StopUserCode();
            // The unsubscribe works because the rebuilt delegate targets the same proxy and
            // method, so it must run before the proxy is nulled. Calling _Stop without a prior
            // load, or twice, throws NullReferenceException.
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_Visibility = null;
        }
        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                InOutValuePairCollection _Visibility_TransformationPairs = new InOutValuePairCollection();
                _Visibility_TransformationPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {
                            AsObject = false
                        }, new AttributeValue(AttributeValue.TypeCode.Int32) {
                            AsInt32 = 0
                        }));
                _Visibility_TransformationPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {
                            AsObject = true
                        }, new AttributeValue(AttributeValue.TypeCode.Int32) {
                            AsInt32 = 1
                        }));
                // If FunctionExpression throws, the assignment below does not run and Visibility
                // keeps its old value.
                Krug.GraphicEngine.VisibilityX _Visibility_Result = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, this._Value, _Visibility_TransformationPairs, Client, new System.Guid("abe4dbc9-b842-48fa-9060-5a4cb20f37ff"));
                Client.Visibility = _Visibility_Result;
            }
            catch (System.Exception ex) {
                // Exceptions are logged as warnings with event id 0 and swallowed, so the raiser
                // of OnTransformation is unaffected.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
