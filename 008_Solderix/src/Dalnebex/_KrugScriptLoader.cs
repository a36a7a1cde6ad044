/*
 * Recomputes a straight-line primitive's visibility from the bound Value argument whenever the
 * client's Transformation_Visibility source raises OnTransformation. _KrugScriptLoad has to run
 * first: it stores the module and client, fetches _Value by GUID and hooks the event through an
 * EventProxy. _Stop reverses the subscription and drops the references. Each event builds a
 * false-to-0, true-to-1 table and feeds it, the current Visibility and _Value to
 * AlgorithmBasicTransformVisibilityX.FunctionExpression, whose result becomes the client's new
 * Visibility. Handler and user-hook exceptions are logged as warnings and never rethrown.
 */
namespace Dalnebex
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
    /// MarshalByRefObject allows the host to call this script by reference across application
    /// domain boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// The client cast to StrightLine, whose Visibility the event handler replaces.
        /// </summary>
        private StrightLine Client;
        private ScriptModule Module;

        // for events in client
        EventProxy _OnOnTransformationVisibility_Proxy;

        StrightLine _primitive;


        /// <summary>
        /// Kept after lookup so that _Stop detaches from the very object it attached to.
        /// </summary>
        Transformation Transformation_Visibility;

        #region Script Attributes
        BoundValue _Value;


        /// <summary>
        /// True - IsVisible = true False - IsVisible=false
        /// </summary>
        public bool Value
        {
            get
            {
                // An unbound property reads as AsBoolean of a new AttributeValue of type code 7
                // rather than throwing.
                if (_Value == null)
                    return new AttributeValue((AttributeValue.TypeCode)7).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Assignments made while unbound are silently ignored.
                if (_Value != null)
                    _Value.SetValue(new AttributeValue(value));
            }
        }
        #endregion



        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // An InvalidCastException here stops loading before any binding or subscription
            // exists.
            Client = (StrightLine)module.Client;

            // The GUID identifies the bound argument behind Value; the argument engine must be an
            // ArgumentEngineWithBoundValues or the cast throws.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b9-7984-4d08-869b-5e5796312805"));

            // Events init

            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);

            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // Unsubscribing later works only with this same proxy instance, since delegates
            // compare equal by target and method.
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

            _StartUserCode();
        }
        public void _Stop()
        {
            // User stop code still sees the event wired.
            _StopUserCode();
            // Needs a prior _KrugScriptLoad; without it Transformation_Visibility is null and this
            // throws.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }

        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Mapping table for FunctionExpression: false yields 0, true yields 1.
                InOutValuePairCollection chList = new InOutValuePairCollection();
                AttributeValue falseIn = new AttributeValue((AttributeValue.TypeCode)11);
                falseIn.AsObject = false;
                chList.Add(new InOutValuePair(falseIn, new AttributeValue(0)));
                AttributeValue trueIn = new AttributeValue((AttributeValue.TypeCode)11);
                trueIn.AsObject = true;
                chList.Add(new InOutValuePair(trueIn, new AttributeValue(1)));

                // Receives the binding object, not the Value property, plus the current
                // Visibility, the table, the client and a fixed GUID.
                VisibilityX visX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,
                                    _Value, chList, Client, new Guid("e7532bd2-9daf-4e0f-a33d-f3d77866e58c"));

                // Skipped when FunctionExpression throws, leaving the old Visibility in place.
                Client.Visibility = visX;

            }
            catch (Exception exp)
            {
                // Swallowed after logging as a warning with event id 0, so the error never reaches
                // the event's raiser.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exp);
            }
        }

        #region Users's methods
        private void _StartUserCode()
        {
            // Exceptions from code added here are logged instead of aborting _KrugScriptLoad.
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
            // Logged the same way, so a failure here does not stop _Stop from unsubscribing.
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
