//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Daltarex {
        
        /// <summary>
        /// Script instance for one polyline that sets a bound colour argument whenever the
        /// line-colour transformation fires. It is loaded by _KrugScriptLoad and undone by _Stop,
        /// and as a MarshalByRefObject it can be called across application domains.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// The polyline from module.Client. The cast throws InvalidCastException if the script
            /// is attached to another primitive type.
            /// </summary>
            private Krug.GraphicEngine.Primitives.Polyline Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// _Stop must detach using this same instance. A new proxy would not equal the
            /// subscribed delegate.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.GraphicEngine.Primitives.Polyline _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            /// <summary>
            /// Stays null when the argument engine returns no binding for its Guid. The wrapper
            /// property below then uses a type default.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _Value;
            
            private Krug.Tools.Binding.BoundValue _LineColor;
            
            private Krug.Tools.Binding.BoundValue _Visible;
            
            public bool Value
            {
                get
                {
                    // Falls back to a fresh Boolean AttributeValue's default, so the handler can
                    // read Value even when unbound.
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
            
            /// <summary>
            /// Object-typed argument that receives the boxed colour from the handler. Writes are
            /// dropped if it is unbound.
            /// </summary>
            public object LineColor
            {
                get
                {
                    if ((_LineColor == null))
                        return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
                    else
                        return _LineColor.GetValue().AsObject;
                }
                set
                {
                    if ((_LineColor != null))
                        _LineColor.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
            
            /// <summary>
            /// Int32 argument with the same unbound behaviour: reads give a default and writes are
            /// ignored.
            /// </summary>
            public int Visible
            {
                get
                {
                    if ((_Visible == null))
                        return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                    else
                        return _Visible.GetValue().AsInt32;
                }
                set
                {
                    if ((_Visible != null))
                        _Visible.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
            
            public void _KrugScriptLoad(ScriptModule module)
            {
                // Stored first because the argument engine and the event sources below are reached
                // through Module.
                this.Module = module;
                this.Client = ((Krug.GraphicEngine.Primitives.Polyline)(module.Client));
                // Bindings are resolved before the subscription, so the first event already sees
                // them.
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("468042ed-7219-4b77-9774-0c681e0cc954"));
                _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("3f10cab4-1423-473b-9da6-4a7904f51026"));
                _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("674ffb55-cc32-4b9e-a0fb-58667e871288"));
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _primitive = ((Krug.GraphicEngine.Primitives.Polyline)(Module.Client.GetEventSourceInstance("_primitive")));
                // Found by name on the client. A null here would make the += below throw
                // NullReferenceException before _StartUserCode runs.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _StartUserCode();
            }
            
            public void _Stop()
            {
                // User stop code runs before the subscription is removed.
                _StopUserCode();
                // The freshly built delegate equals the one added in load because target and
                // method match. This is why the proxy is nulled only afterwards.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // An unbound Value yields the Boolean default and selects a branch without
                    // error.
                    if (Value)
                    {
                        // True stores Red and false stores Blue in the LineColor argument, not on
                        // the polyline itself.
                        LineColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        LineColor = System.Drawing.Color.Blue;
                    }
                }
     catch (System.Exception ex)
                {
                    // Exceptions are logged as warnings and do not travel back to the event
                    // source.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Last step of load, after the subscription exists. A failure is logged and loading
            /// still finishes.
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
            /// First step of _Stop. A failure is logged and teardown continues.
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
