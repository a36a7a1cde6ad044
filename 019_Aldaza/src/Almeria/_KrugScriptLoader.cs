//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Almeria {
        
        /// <summary>
        /// Script instance attached to one straight line. The host calls _KrugScriptLoad once to
        /// wire it up and _Stop to undo it. As a MarshalByRefObject it can be driven across
        /// application-domain boundaries.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// The line the module is attached to, cast from module.Client. Both transformation
            /// handlers read its current colour or visibility and write the transformed value back
            /// onto it.
            /// </summary>
            private Krug.GraphicEngine.Primitives.StrightLine Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// Kept for the whole loaded lifetime because _Stop must detach the OnEvent of this
            /// same proxy instance. A delegate built on a different proxy would not match, and the
            /// handler would stay attached.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
            
            private Krug.GraphicEngine.Primitives.StrightLine _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            private Krug.GraphicEngine.Transformation Transformation_Visibility;
            
            /// <summary>
            /// Boolean argument looked up by a fixed Guid in the module's argument engine. It stays
            /// null when no binding comes back, and the Value property tolerates that.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _Value;
            
            public bool Value
            {
                get
                {
                    // An unbound argument reads as the default of a fresh Boolean AttributeValue
                    // instead of throwing. The setter below silently drops writes in the same
                    // case.
                    if ((_Value == null))
                        return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                    else
                        return _Value.GetValue().AsBoolean;
                }
                set
                {
                    if ((_Value != null))
                        _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
            
            public void _KrugScriptLoad(ScriptModule module)
            {
                // Module is stored first because the lookups that follow go through
                // Module.ArgumentEngine and Module.Client.
                this.Module = module;
                // Throws InvalidCastException if the host attached this script to anything other
                // than a StrightLine.
                this.Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
                // The binding is resolved before any event is subscribed, so a handler never runs
                // with _Value still unassigned.
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b6ff341d-bce1-42bb-bd4f-2af2c9336686"));
                // Both proxies must exist before the subscriptions below, because those hook the
                // proxies' OnEvent methods rather than the handlers directly.
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));
                _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
                // Looked up by name on the client. If a lookup returned null, the matching +=
                // below would throw NullReferenceException and _StartUserCode would not run.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
                _StartUserCode();
            }
            
            public void _Stop()
            {
                // User stop code runs while the subscriptions and references are still valid. Only
                // after it returns are they torn down.
                _StopUserCode();
                // Removal with a freshly built delegate works because delegate equality compares
                // target and method, and the proxy is the same instance that was added. That is
                // why the proxies are nulled only after both removals.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
                Transformation_Visibility = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // Discrete table for the bound boolean: false maps to 0 and true maps to 1.
                    // Each pair holds the input as an Object-typed value and the output as an
                    // Int32.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    Krug.Tools.AttributeValue attributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    attributeValue.AsObject = false;
                    Krug.Tools.AttributeValue attributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    attributeValue2.AsInt32 = 0;
                    inOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue, attributeValue2));
                    Krug.Tools.AttributeValue attributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    attributeValue3.AsObject = true;
                    Krug.Tools.AttributeValue attributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    attributeValue4.AsInt32 = 1;
                    inOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue3, attributeValue4));
                    // Passes the BoundValue itself, not the Value property, so the null fallback
                    // of Value does not apply here. If this call throws, the assignment is skipped
                    // and the line keeps its previous colour.
                    System.Drawing.Color transformedLineColor = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, this._Value, inOutValuePairs, Client, new Guid("d986c3aa-7efd-4519-9a27-80b5631cad30"));
                    Client.LineColor = transformedLineColor;
                }
     catch (System.Exception ex)
                {
                    // The exception is logged as a warning and swallowed, so it does not propagate
                    // back through the proxy to whatever raised OnTransformation.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            private void OnOnTransformationVisibility(object sender, System.EventArgs e)
            {
                try
                {
                    // The same false→0, true→1 table as in the colour handler, rebuilt on every
                    // event.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    Krug.Tools.AttributeValue attributeValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    attributeValue.AsObject = false;
                    Krug.Tools.AttributeValue attributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    attributeValue2.AsInt32 = 0;
                    inOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue, attributeValue2));
                    Krug.Tools.AttributeValue attributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    attributeValue3.AsObject = true;
                    Krug.Tools.AttributeValue attributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    attributeValue4.AsInt32 = 1;
                    inOutValuePairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue3, attributeValue4));
                    // The returned VisibilityX replaces Client.Visibility. An exception before the
                    // assignment leaves visibility unchanged and is logged below.
                    Krug.GraphicEngine.VisibilityX transformedVisibility = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, this._Value, inOutValuePairs, Client, new Guid("1499ec9c-ecd2-4740-b56f-8a1ba58840d6"));
                    Client.Visibility = transformedVisibility;
                }
     catch (System.Exception ex)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Called as the final step of _KrugScriptLoad, after both subscriptions are live. Its
            /// catch logs a failure as a warning so the load still completes.
            /// </summary>
            private void _StartUserCode()
            {
                try
                {
                }
     catch (System.Exception ex)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Called first in _Stop, before any subscription is removed. A failure is logged and
            /// the teardown continues.
            /// </summary>
            private void _StopUserCode()
            {
                try
                {
                }
     catch (System.Exception ex)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
        }
}
