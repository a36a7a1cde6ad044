/*
 * Drives a rectangle's outline colour from a bound boolean whenever the rectangle's line-colour
 * transformation raises its event. _KrugScriptLoad wires everything up in a fixed order: module,
 * client, binding by GUID, event proxy, transformation by name, then the subscription. _Stop
 * reverses the subscription through the same proxy instance before clearing the fields. Every
 * event rebuilds a two-entry table pairing false with 0 and true with 1, and
 * AlgorithmBasicTransformColor turns it, the current colour and the binding into the new
 * LineColor.
 */
namespace Krug54e5ee70699e47dfb663833b828423d7 {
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
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        private ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.Tools.Binding.BoundValue _Value;
        public bool Value {
            get {
                // Reading before loading, or without a binding, yields AsBoolean of a new
                // Boolean-typed AttributeValue instead of throwing.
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
            this.Client = ((Krug.GraphicEngine.Primitives.Rectangle)(module.Client));
            // This line reads this.Module, so the assignment above must come first. The cast
            // throws InvalidCastException for an argument engine of another type.
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new System.Guid("d87008cf-0bf6-45db-948c-dd058736345e"));
            // The proxy is stored rather than kept local because _Stop needs the same instance to
            // remove the handler.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            this._primitive = ((Krug.GraphicEngine.Primitives.Rectangle)(Module.Client.GetEventSourceInstance("_primitive")));
            this.Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            this.Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            _StartUserCode();
        }
        public void _Stop() {
            _StopUserCode();
            // This needs a successful _KrugScriptLoad; otherwise, or on a repeated call, the field
            // dereference throws NullReferenceException. The proxy field is cleared only after
            // this line, because the delegate to remove is rebuilt from it.
            this.Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            this._OnOnTransformationLineColor_Proxy = null;
            this._primitive = null;
            this.Transformation_LineColor = null;
        }
        private void OnOnTransformationLineColor(object sender, System.EventArgs e) {
            try {
                InOutValuePairCollection _LineColor_TransformationPairs = new InOutValuePairCollection();
                _LineColor_TransformationPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {
                            AsObject = false
                        }, new AttributeValue(AttributeValue.TypeCode.Int32) {
                            AsInt32 = 0
                        }));
                _LineColor_TransformationPairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) {
                            AsObject = true
                        }, new AttributeValue(AttributeValue.TypeCode.Int32) {
                            AsInt32 = 1
                        }));
                // Should the algorithm throw, control jumps to the catch and LineColor is not
                // touched.
                System.Drawing.Color _LineColor_Result = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, this._Value, _LineColor_TransformationPairs, Client, new System.Guid("77eaadf1-30a1-41a0-9d5b-4b025f97d915"));
                Client.LineColor = _LineColor_Result;
            }
            catch (System.Exception ex) {
                // The exception is traced at warning level with id 0 and swallowed, keeping it
                // from the caller that raised the transformation.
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
