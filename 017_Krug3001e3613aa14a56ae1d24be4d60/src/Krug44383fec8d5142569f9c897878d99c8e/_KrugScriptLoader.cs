/*
 * Drives a rectangle's line color and visibility from one bound boolean argument. _KrugScriptLoad
 * takes the rectangle, the binding and two Transformation event sources from the ScriptModule and
 * attaches a handler to each source's OnTransformation event through an EventProxy. Each handler
 * rebuilds a table pairing false with 0 and true with 1. It hands the table, the current property
 * value and the binding to a library algorithm and stores the result on the rectangle. _Stop
 * relies on _KrugScriptLoad having run, since it detaches both handlers and clears the event
 * sources.
 */
namespace Krug44383fec8d5142569f9c897878d99c8e
{
    /// <summary>
    /// MarshalByRefObject makes remote callers reach this instance by reference across application
    /// domains.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {

        /// <summary>
        /// The rectangle whose LineColor and Visibility the handlers overwrite, taken from
        /// Module.Client.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Held so _Stop can build equal delegates on the same proxies and unsubscribe them.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Null until _KrugScriptLoad resolves it by Guid; Value and both handlers depend on it.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;

        public bool Value
        {
            get
            {
                // Unbound reads fall back to what a new Boolean AttributeValue reports as
                // AsBoolean.
                if ((_Value == null))
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                // An unbound Value ignores writes without raising an error.
                if ((_Value != null))
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = ((Krug.GraphicEngine.Primitives.Rectangle)(Module.Client));
            // Throws InvalidCastException if the argument engine is not an
            // ArgumentEngineWithBoundValues, and no handler has been attached at that point.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("e457585b-0ba3-44ff-8196-bb13a4d47898"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationLineColor));
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnOnTransformationVisibility));
            // These names must identify event sources on the client of the stated types; a wrong
            // type fails the cast.
            _primitive = ((Krug.GraphicEngine.Primitives.Rectangle)(Module.Client.GetEventSourceInstance("_primitive")));
            Transformation_LineColor = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_LineColor")));
            Transformation_Visibility = ((Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            // Both proxies and sources are in place before either event can reach a handler.
            Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            // Invoked after subscription; its empty try block means nothing happens yet.
            _StartUserCode();
        }

        public void _Stop()
        {
            // Runs before detaching, so the handlers are still connected during the user stop
            // hook.
            _StopUserCode();
            // The new delegate equals the subscribed one because it wraps the same proxy's
            // OnEvent; nulling a proxy first would make this line throw.
            Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
        }


/// <summary>
/// Runs on each Transformation_LineColor event, recomputing LineColor from the boolean binding.
/// Failures are logged, not rethrown.
/// </summary>
private void OnOnTransformationLineColor(object sender, System.EventArgs e)
            {
        try
        {
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                    _InOutValuePairCollectionValue1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue
                    _AttributeValueValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                // First table entry pairs false with 0, and the entry added next pairs true with
                // 1.
                _AttributeValueValue2.AsObject = (object)false;
                Krug.Tools.AttributeValue
                    _AttributeValueValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _AttributeValueValue3.AsInt32 = 0;
                _InOutValuePairCollectionValue1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValueValue2, _AttributeValueValue3));
                Krug.Tools.AttributeValue
                    _AttributeValueValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                _AttributeValueValue4.AsObject = (object)true;
                Krug.Tools.AttributeValue
                    _AttributeValueValue5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _AttributeValueValue5.AsInt32 = 1;
                _InOutValuePairCollectionValue1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValueValue4, _AttributeValueValue5));
                // The algorithm takes the existing color, the binding, the table, the rectangle
                // and a fixed Guid, and returns the new color.
                System.Drawing.Color
                    _Color6 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor,_Value,_InOutValuePairCollectionValue1,Client,new System.Guid("a2e6eba0-dc35-48b0-acd7-979871320aca"));
                    // Skipped when the algorithm throws, so the previous LineColor stays.
                    Client.LineColor = _Color6;
        }
        catch (System.Exception exc)
        {
                // Logged as a warning with id 0, then the handler returns normally to the event
                // source.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
        }
        
            }

/// <summary>
/// Mirrors the color handler for Visibility, fired by Transformation_Visibility.
/// </summary>
private void OnOnTransformationVisibility(object sender, System.EventArgs e)
            {
        try
        {
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                    _InOutValuePairCollectionValue7 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue
                    _AttributeValueValue8 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                _AttributeValueValue8.AsObject = (object)false;
                Krug.Tools.AttributeValue
                    _AttributeValueValue9 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _AttributeValueValue9.AsInt32 = 0;
                _InOutValuePairCollectionValue7.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValueValue8, _AttributeValueValue9));
                Krug.Tools.AttributeValue
                    _AttributeValueValue10 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                _AttributeValueValue10.AsObject = (object)true;
                Krug.Tools.AttributeValue
                    _AttributeValueValue11 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                _AttributeValueValue11.AsInt32 = 1;
                _InOutValuePairCollectionValue7.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValueValue10, _AttributeValueValue11));
                // Receives the current Visibility, the binding, the same table, the rectangle and
                // a separate Guid; the VisibilityX it returns replaces the rectangle's visibility.
                Krug.GraphicEngine.VisibilityX
                    _VisibilityX12 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,_InOutValuePairCollectionValue7,Client,new System.Guid("fd25aec8-9e06-4b60-beb2-a288c235a615"));
                    Client.Visibility = _VisibilityX12;
        }
        catch (System.Exception exc)
        {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
        }
        
            }

        /// <summary>
        /// Final step of loading; exceptions here are traced, not thrown.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }

        /// <summary>
        /// First step of _Stop; exceptions here are also only traced.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (System.Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }

        public _KrugScriptLoader()
        {
        }
    }
}
