//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Midafen {
        
        /// <summary>
        /// Script instance bound to one ellipse. The host loads it with _KrugScriptLoad, stops
        /// it with _Stop, and may call it across application domains.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// The ellipse from module.Client. The cast throws InvalidCastException if the script
            /// is attached to a different primitive type.
            /// </summary>
            private Krug.GraphicEngine.Primitives.Ellipse Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// Retained so _Stop removes exactly the delegate built on this proxy. Delegate
            /// equality requires the same target instance.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.GraphicEngine.Primitives.Ellipse _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            /// <summary>
            /// Fetched by a fixed Guid. When null, LineColor returns a fresh Object
            /// AttributeValue's value and discards writes.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _LineColor;
            
            private Krug.Tools.Binding.BoundValue _Visible;
            
            private Krug.Tools.Binding.BoundValue _Value;
            
            /// <summary>
            /// Object-typed, so the boxed System.Drawing.Color from the handler can be stored
            /// unchanged.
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
            /// Int32 argument. When unbound, reads give a default and writes are ignored.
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
            
            /// <summary>
            /// Boolean argument read by the handler. When unbound, it yields the default of a fresh
            /// Boolean AttributeValue rather than throwing.
            /// </summary>
            public bool Value
            {
                get
                {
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
                // Module is stored first because the argument engine and the event sources are
                // reached through it.
                this.Module = module;
                this.Client = ((Krug.GraphicEngine.Primitives.Ellipse)(module.Client));
                // All bindings are resolved before the subscription, so the handler never sees
                // them unassigned.
                _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("8f886f5b-2ae9-46e7-a080-1b9d21daefa1"));
                _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("8f59faea-6601-4b02-9b34-3fdb545c22dd"));
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a698824b-54a1-4718-af84-75d6e915bbc1"));
                // Built before the += that hooks its OnEvent.
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _primitive = ((Krug.GraphicEngine.Primitives.Ellipse)(Module.Client.GetEventSourceInstance("_primitive")));
                // Found by name on the client. If it came back null, the += would throw
                // NullReferenceException and _StartUserCode would not run.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _StartUserCode();
            }
            
            public void _Stop()
            {
                // Stop code runs first, while the subscription is still attached.
                _StopUserCode();
                // The new delegate equals the subscribed one because target and method match. This
                // only works while the proxy field is still set.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // Reading through Value means a missing binding selects a branch by the
                    // Boolean default, with no exception.
                    if (Value)
                    {
                        // True stores Red and false stores Blue in the LineColor argument rather
                        // than on the ellipse. The write is dropped if that argument is unbound.
                        LineColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        LineColor = System.Drawing.Color.Blue;
                    }
                }
     catch (System.Exception ex)
                {
                    // Exceptions are logged as warnings and are not rethrown to the object raising
                    // OnTransformation.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Last step of load. A failure is logged and the load still completes.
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
