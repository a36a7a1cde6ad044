/*
 * Sets an ellipse's outline color from the bound boolean Value whenever the client's
 * Transformation_LineColor source raises OnTransformation: red when Value reads true, blue
 * otherwise. _KrugScriptLoad must run first; it caches the client, resolves the Value, LineColor
 * and Visible bindings by GUID, and subscribes through an EventProxy. _Stop unsubscribes and
 * clears its references. The handler writes the color directly to the ellipse, while the three
 * properties only read or write their bindings. Exceptions from the handler and the user hooks are
 * logged as warnings, not rethrown.
 */
namespace Quamerex
{
    using System;
    using System.Drawing;
    using Krug.GraphicEngine.Acceleration;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.AlgorithmsModuling;
    using Krug.GraphicEngine.Base;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.Transversal;
    using Krug.GraphicEngine.VisualTextures;
    using Krug.Tools;
    using Krug.Tools.Analysis;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Serialization;
    using Krug.GraphicEngine;

    /// <summary>
    /// Deriving from MarshalByRefObject lets the host call this instance through a proxy from
    /// another application domain.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// The client cast to Ellipse; the handler assigns its LineColor.
        /// </summary>
        private Ellipse Client;
        private ScriptModule Module;

        // for events in client
        EventProxy _OnOnTransformationLineColor_Proxy;

        Ellipse _primitive;


        /// <summary>
        /// Held so that _Stop unsubscribes from the same source object.
        /// </summary>
        Transformation Transformation_LineColor;

        #region Script Attributes
        BoundValue _Value;
        BoundValue _LineColor;
        /// <summary>
        /// Binding behind the integer Visible property.
        /// </summary>
        BoundValue _Visible;


        /// <summary>
        /// True - IsVisible = true False - IsVisible=false
        /// </summary>
        public bool Value
        {
            get
            {
                // Unbound reads return AsBoolean of a fresh type-code-7 AttributeValue, which then
                // decides the handler's color.
                if (_Value == null)
                    return new AttributeValue((AttributeValue.TypeCode)7).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Writes are dropped while unbound.
                if (_Value != null)
                    _Value.SetValue(new AttributeValue(value));
            }
        }
        /// <summary>
        /// Untyped binding: the getter hands back whatever object the bound AttributeValue holds.
        /// </summary>
        public object LineColor
        {
            get
            {
                // With no binding, returns AsObject of a new AttributeValue of type code 11.
                if (_LineColor == null)
                    return new AttributeValue((AttributeValue.TypeCode)11).AsObject;
                else
                    return _LineColor.GetValue().AsObject;
            }
            set
            {
                // Assignments while unbound are silently ignored.
                if (_LineColor != null)
                    _LineColor.SetValue(new AttributeValue(value));
            }
        }
        public int Visible
        {
            get
            {
                // Unbound reads return AsInt32 of a fresh AttributeValue of type code 3.
                if (_Visible == null)
                    return new AttributeValue((AttributeValue.TypeCode)3).AsInt32;
                else
                    return _Visible.GetValue().AsInt32;
            }
            set
            {
                // Ignored while unbound.
                if (_Visible != null)
                    _Visible.SetValue(new AttributeValue(value));
            }
        }
        #endregion



        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // A non-Ellipse client throws InvalidCastException here, before any binding or event
            // is set up.
            Client = (Ellipse)module.Client;

            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("972876bd-af7e-4317-a907-20b0b090f513"));
            _LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0992c40f-7a50-4001-aeb4-cd73bd58cae1"));
            // Each GUID resolves its own bound argument; all three casts require an
            // ArgumentEngineWithBoundValues.
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9c8856d7-7c41-401b-8540-3973bd198ae3"));

            // Events init

            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);

            _primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // _Stop can remove the handler only via this same proxy, since delegate equality
            // compares target and method.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Assumes _KrugScriptLoad ran; otherwise Transformation_LineColor is null and this
            // throws.
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }

        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                // Reads through the Value property: a binding that reads true gives Color.Red,
                // anything else gives Color.Blue.
                if (Value == true)
                {
                    // Written to the ellipse's own LineColor, not to the LineColor binding above.
                    Client.LineColor = Color.Red;
                }
                else
                {
                    Client.LineColor = Color.Blue;
                }
            }
            catch (Exception exp)
            {
                // Logged as a warning with event id 0 and swallowed, so the color stays and the
                // raiser sees no exception.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exp);
            }
        }

        #region Users's methods
        private void _StartUserCode()
        {
            // Exceptions from code placed here are logged instead of aborting _KrugScriptLoad.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        private void _StopUserCode()
        {
            // The same logging lets _Stop still unsubscribe after a failure here.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion
    }
}
