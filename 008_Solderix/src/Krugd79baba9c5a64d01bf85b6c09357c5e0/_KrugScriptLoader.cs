/*
 * Attaches a script to an RtfText client, exposing a Boolean binding as Value and an Int32 binding
 * as Visible, with no transformation events. Load stores the module and client, fetches both
 * bindings by Guid, resolves the "_primitive" source, and runs the start hook. _Stop runs the stop
 * hook and clears only _primitive, so both bindings stay assigned afterwards. Exceptions from
 * either hook are logged as warnings.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using SystemEx;
// =====================================
// Resource path: 0DF17E61/RtfText.cs
namespace Krugd79baba9c5a64d01bf85b6c09357c5e0 
{
    /// <summary>
    ///  Class that represent y loader for script :d79baba9c5a64d01bf85b6c09357c5e0
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// module.Client cast to RtfText; a client of another type makes load throw
        /// InvalidCastException.
        /// </summary>
        RtfText Client;
        
        #endregion
        #region Script loader public properties for inner public fields
        #endregion

		#region Script loader implementation

        private ScriptModule Module;

        private RtfText _primitive;

        //   ValueRef
        private Krug.Tools.Binding.BoundValue _Value;

        /// <summary>
        /// Boolean view of the first binding.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // Returns the default Boolean of a new Boolean-typed AttributeValue when no
                // binding exists.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                // A write with no binding does nothing.
                if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        //   Visibility
        private Krug.Tools.Binding.BoundValue _Visible;

        /// <summary>
        /// Int32 view of the second binding.
        /// </summary>
        public Int32 Visible
        {
            get
            {
                // Returns the default Int32 of a new Int32-typed AttributeValue when no binding
                // exists.
                if (_Visible == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                else return _Visible.GetValue().AsInt32;
            }
            set
            {
                // A write with no binding does nothing.
                if (_Visible != null) _Visible.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        ///  CatchArguments
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {

            Module = module;
            Client = (RtfText)module.Client;

            // Both lookups cast the engine to ArgumentEngineWithBoundValues and fail with
            // InvalidCastException otherwise.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b15c788903314fe3811d79ff233156bb"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3fcbbbb258d14319897b810fe66543ce"));
            // Resolved after the bindings; a null result is stored as null.
            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");


            // Runs after both bindings and _primitive are set.
            _StartUserCode();

        }

        public void _Stop()
        {
            // Runs before _primitive is cleared.
            _StopUserCode();
            _primitive = null;
        }
        #endregion

        #region User code source
        
        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions are logged and swallowed, so load finishes.
            try
            {
   



            }
            catch (Exception e)
            {
	           Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        ///  User script stop code
        /// </summary>
        private void _StopUserCode()
        {
            // Exceptions are logged and swallowed, so _primitive is still cleared.
            try
            {
   
            }
            catch (Exception e)
            {
	           Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion
    } //class

} //namespace
