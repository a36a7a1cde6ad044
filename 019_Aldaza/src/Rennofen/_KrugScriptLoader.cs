//Krug-Generated-Source
using System;
using Krug.Tools.Scripting;

namespace Rennofen {
        
        /// <summary>
        /// Script instance for one straight line that sets a bound colour argument each time the
        /// line-colour transformation fires. It is set up by _KrugScriptLoad and torn down by
        /// _Stop, and as a MarshalByRefObject it can be called across application domains.
        /// </summary>
        public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
        {
            /// <summary>
            /// Cast from module.Client. A non-StrightLine client makes the cast throw
            /// InvalidCastException.
            /// </summary>
            private Krug.GraphicEngine.Primitives.StrightLine Client;
            
            private ScriptModule Module;
            
            /// <summary>
            /// Must survive until _Stop, whose removal only matches a delegate built on this same
            /// proxy.
            /// </summary>
            private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
            
            private Krug.GraphicEngine.Primitives.StrightLine _primitive;
            
            private Krug.GraphicEngine.Transformation Transformation_LineColor;
            
            /// <summary>
            /// Resolved by a fixed Guid. When null, the Value property returns a default and
            /// ignores writes.
            /// </summary>
            private Krug.Tools.Binding.BoundValue _Value;
            
            private Krug.Tools.Binding.BoundValue _LineColor;
            
            private Krug.Tools.Binding.BoundValue _Visible;
            
            /// <summary>
            /// Unbound reads give the default of a fresh Boolean AttributeValue, so the handler's
            /// test never throws for a missing binding.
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
            
            /// <summary>
            /// Object-typed so a boxed System.Drawing.Color can be stored. Unbound writes are
            /// discarded.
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
            /// Int32 argument. Unbound reads return a default and unbound writes are ignored.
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
                // Bindings are fetched before the subscription so the first event already sees
                // them.
                _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("bb39107f-5e15-4349-93d7-b6b7fbd4cefb"));
                _LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("780dd366-57cb-41e6-9f23-edc309dca34a"));
                _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("2e254b10-b48c-41f5-b2c5-508823cb4f18"));
                // Created before the += that hooks its OnEvent.
                _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
                _primitive = ((Krug.GraphicEngine.Primitives.StrightLine)(Module.Client.GetEventSourceInstance("_primitive")));
                // Looked up by name on the client. A null here would make the += throw
                // NullReferenceException and skip _StartUserCode.
                Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
                Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _StartUserCode();
            }
            
            public void _Stop()
            {
                // Stop code runs while the subscription and references still hold.
                _StopUserCode();
                // Delegate equality on target and method lets this rebuilt delegate remove the one
                // added in load. The proxy is therefore cleared only afterwards.
                Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
                _OnOnTransformationLineColor_Proxy = null;
                _primitive = null;
                Transformation_LineColor = null;
            }
            
            private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
                try
                {
                    // Value falls back to its default when unbound, so this test does not throw
                    // for a missing binding.
                    if (Value)
                    {
                        // True writes Red and false writes Blue into the LineColor argument, not
                        // onto Client. Nothing is stored if that argument is unbound.
                        LineColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        LineColor = System.Drawing.Color.Blue;
                    }
                }
     catch (System.Exception ex)
                {
                    // The exception is logged as a warning and does not reach the event source.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }
            
            /// <summary>
            /// Last step of load. A failure is logged and loading completes.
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
