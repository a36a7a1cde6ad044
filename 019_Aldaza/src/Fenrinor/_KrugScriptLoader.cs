//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Fenrinor {
        
        /// <summary>
        /// Script instance for one straight line that writes a bound colour argument on each
        /// line-colour transformation. The host loads it with _KrugScriptLoad and releases it with
        /// _Stop, and as a MarshalByRefObject it can be called across application domains.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// Cast from module.Client. Any primitive other than StrightLine makes the cast throw
            /// InvalidCastException.
            /// </summary>
            private Krug.GraphicEngine.Primitives.StrightLine Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// Held until _Stop so that the removal targets this proxy's OnEvent. A different proxy
            /// would not match.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.GraphicEngine.Primitives.StrightLine _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            /// <summary>
            /// Looked up by a fixed Guid. It stays null when unbound, and LineColor then reads a
            /// default and ignores writes.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _LineColor;
            
            private Krug.Tools.Binding.BoundValue _Visible;
            
            private Krug.Tools.Binding.BoundValue _Value;
            
            /// <summary>
            /// Object-typed so the handler can store a boxed System.Drawing.Color.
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
            /// Int32 argument. Reads fall back to a fresh Int32 AttributeValue's default when
            /// unbound.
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
            /// Boolean argument that drives the colour choice. An unbound read yields the default
            /// of a fresh Boolean AttributeValue instead of throwing.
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
                this.Module = module;
                this.Client = ((Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
                // Bindings come before the subscription so no event can find them unresolved.
                _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ecd1e835-70d0-4837-ab75-c9d45d719aa7"));
                _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b6482727-eea3-4ce7-b7c8-06be12b93ca3"));
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("376cef4a-2b9c-49ba-a36b-9fa2bb841c08"));
                // The proxy is created before the += that hooks its OnEvent.
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
                // Resolved by name on the client. A null result would make the next line throw
                // NullReferenceException.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _StartUserCode();
            }
            
            public void _Stop()
            {
                // Stop code runs while the subscription and references are still valid.
                _StopUserCode();
                // Removal succeeds with a new delegate because equality is by target and method.
                // The proxy must therefore still be set here, and it is cleared only on the next
                // line.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // Value supplies its default when unbound, so this test itself does not throw
                    // for a missing binding.
                    if (Value)
                    {
                        // True writes Red and false writes Blue into the LineColor argument. The
                        // write is lost if that argument is unbound.
                        LineColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        LineColor = System.Drawing.Color.Blue;
                    }
                }
     catch (System.Exception ex)
                {
                    // The exception is logged as a warning and kept from reaching the event
                    // raiser.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Final load step, after the subscription is live. A failure is logged rather than
            /// aborting the load.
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
            /// First step of _Stop. A failure is logged and the teardown goes on.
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
