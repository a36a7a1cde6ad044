/*
 * Sets a polygon's outline color from the bound boolean Value whenever the client's
 * Transformation_LineColor source raises OnTransformation, using red for true and blue otherwise.
 * _KrugScriptLoad must run first: it caches the client, resolves the Value and Visible bindings by
 * GUID, and subscribes through an EventProxy. _Stop removes that subscription and clears
 * references. Exceptions in the handler and the user hooks are logged as warnings and not
 * rethrown.
 */
namespace Priderex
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
    /// MarshalByRefObject lets the host call this script by reference across application domain
    /// boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// The client cast to Polygon; its LineColor is set by the handler.
        /// </summary>
        private Polygon Client;
        private ScriptModule Module;

        // for events in client
        EventProxy _OnOnTransformationLineColor_Proxy;

        Polygon _primitive;


        /// <summary>
        /// Kept so that _Stop detaches from the same source it attached to.
        /// </summary>
        Transformation Transformation_LineColor;

        #region Script Attributes
        BoundValue _Value;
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
                // When unbound, reads AsBoolean of a fresh type-code-7 AttributeValue, and that
                // value picks the handler's color.
                if (_Value == null)
                    return new AttributeValue((AttributeValue.TypeCode)7).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Ignored while unbound.
                if (_Value != null)
                    _Value.SetValue(new AttributeValue(value));
            }
        }
        public int Visible
        {
            get
            {
                // Unbound reads return AsInt32 of a new AttributeValue of type code 3.
                if (_Visible == null)
                    return new AttributeValue((AttributeValue.TypeCode)3).AsInt32;
                else
                    return _Visible.GetValue().AsInt32;
            }
            set
            {
                // Dropped while unbound.
                if (_Visible != null)
                    _Visible.SetValue(new AttributeValue(value));
            }
        }
        #endregion



        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException for a non-Polygon client, before any binding is
            // resolved.
            Client = (Polygon)module.Client;

            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7b6220c5-7932-4303-bdf9-dab3a31a6301"));
            // Each GUID resolves a separate bound argument; both casts require an
            // ArgumentEngineWithBoundValues.
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2d52f326-5b7b-4c4b-b5fc-03bba3147225"));

            // Events init

            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);

            _primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // _Stop can detach only through this same proxy, since delegate equality compares
            // target and method.
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();
            // Needs a prior _KrugScriptLoad; otherwise Transformation_LineColor is null and this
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
                // Reads through the Value property: a binding that reads true gives Color.Red, any
                // other result gives Color.Blue.
                if (Value == true)
                {
                    Client.LineColor = Color.Red;
                }
                else
                {
                    Client.LineColor = Color.Blue;
                }
            }
            catch (Exception exp)
            {
                // Swallowed after a warning with event id 0, so the color is left unchanged and
                // the raiser sees no exception.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exp);
            }
        }

        #region Users's methods
        private void _StartUserCode()
        {
            // Exceptions from code placed here are logged instead of failing _KrugScriptLoad.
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
            // Logged the same way, so _Stop still detaches after a failure here.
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
