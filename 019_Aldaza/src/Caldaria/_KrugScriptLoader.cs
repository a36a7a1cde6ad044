//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Caldaria {
        
        /// <summary>
        /// Script instance bound to one straight line. The host loads it with _KrugScriptLoad
        /// and tears it down with _Stop. It derives from MarshalByRefObject, so the host can call
        /// it across an application-domain boundary.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// The line this script is attached to, cast from module.Client. The cast throws
            /// InvalidCastException for any other primitive type.
            /// </summary>
            private Krug.GraphicEngine.Primitives.StrightLine Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// Kept so _Stop can remove exactly the proxy delegate that load added. A different
            /// proxy instance would not compare equal.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.GraphicEngine.Primitives.StrightLine _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            /// <summary>
            /// Resolved from the argument engine by a fixed Guid. If no binding comes back, the
            /// field stays null and Value falls back to a type default.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _Value;
            
            private Krug.Tools.Binding.BoundValue _LineColor;
            
            private Krug.Tools.Binding.BoundValue _Visible;
            
            public bool Value
            {
                get
                {
                    // Unbound reads return the default of a fresh Boolean AttributeValue rather
                    // than throwing.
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
            /// Typed as object so a boxed System.Drawing.Color can be stored. Reads fall back to a
            /// fresh Object AttributeValue when unbound, and writes are dropped.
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
            /// Integer argument. Unbound reads give a fresh Int32 AttributeValue's default, and
            /// unbound writes are ignored.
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
                this.Module = module;
                this.Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
                // All three bindings are fetched before the subscription, so the handler always
                // sees resolved fields.
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b0423545-6ee7-432a-ba9c-b44b0b3a6845"));
                _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("155a5a7e-dc91-47a1-a7f0-d871542a6172"));
                _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("263eb589-346b-4461-99f7-a87a230be358"));
                // The proxy must exist before the += below, which hooks its OnEvent.
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
                // Looked up by name on the client. A null result would make the += below throw
                // NullReferenceException and skip _StartUserCode.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                // Runs last, with the subscription already live.
                _StartUserCode();
            }
            
            /// <summary>
            /// Reverses _KrugScriptLoad: user stop code first, then the event detach, then the
            /// references are cleared.
            /// </summary>
            public void _Stop()
            {
                _StopUserCode();
                // Rebuilding the delegate for removal matches the one added in load because
                // delegate equality compares target and method. This needs the proxy field still
                // set, so a second _Stop would throw on the cleared fields.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // Reads through the Value property, so an unbound argument takes whichever
                    // branch the Boolean default selects, without error.
                    if (Value)
                    {
                        // True writes Red and false writes Blue. The colour goes into the
                        // LineColor argument rather than onto Client directly; if that argument is
                        // unbound, the write has no effect.
                        LineColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        LineColor = System.Drawing.Color.Blue;
                    }
                }
     catch (System.Exception ex)
                {
                    // Failures reading or writing the bindings are logged as warnings and not
                    // rethrown to the event source.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Final step of _KrugScriptLoad. A failure is logged and the load completes.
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
            /// First step of _Stop, run while the subscription is still in place.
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
