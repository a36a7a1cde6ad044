/*
 * Attaches to a rich-text primitive and exposes two bound script arguments, the integer Visible
 * and the boolean Value, both resolved by GUID in _KrugScriptLoad. No event is subscribed, so
 * _Stop only runs the user stop hook and clears _primitive. Each property falls back to a default
 * AttributeValue when its binding is missing and ignores writes in that case. Exceptions in the
 * user hooks are logged as warnings, not rethrown.
 */
namespace Symetor
{
    using System;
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
    /// MarshalByRefObject lets the host reach this script through a proxy from another application
    /// domain.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// The module's client cast to RtfText.
        /// </summary>
        private RtfText Client;
        private ScriptModule Module;

        RtfText _primitive;


        #region Script Attributes
        BoundValue _Visible;
        BoundValue _Value;


        public int Visible
        {
            get
            {
                // With no binding, Visible reads as AsInt32 of a fresh AttributeValue of type code
                // 3.
                if (_Visible == null)
                    return new AttributeValue((AttributeValue.TypeCode)3).AsInt32;
                else
                    return _Visible.GetValue().AsInt32;
            }
            set
            {
                // Assignments while unbound are dropped.
                if (_Visible != null)
                    _Visible.SetValue(new AttributeValue(value));
            }
        }
        /// <summary>
        /// True - IsVisible = true False - IsVisible=false
        /// </summary>
        public bool Value
        {
            get
            {
                // Unbound reads return AsBoolean of a new AttributeValue of type code 7.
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
        #endregion



        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not an RtfText, before any binding is
            // resolved.
            Client = (RtfText)module.Client;

            // Each GUID selects one bound argument; both casts require the argument engine to be
            // an ArgumentEngineWithBoundValues.
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b3835ee0-87a3-48e1-9ea1-7e23772920d1"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42b321b2-b895-4dcf-bf28-1cb6915b0446"));

            // Events init

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");

            // The user start hook runs only after both bindings and _primitive are in place.
            _StartUserCode();
        }
        public void _Stop()
        {
            // The bindings are left as they are; only _primitive is released.
            _StopUserCode();
            _primitive = null;
        }



        #region Users's methods
        private void _StartUserCode()
        {
            // Exceptions from code placed here are logged as warnings instead of failing
            // _KrugScriptLoad.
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
            // Logged the same way, so _Stop still clears _primitive after a failure here.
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
