/*
 * Ties a script to a StrightLine client so that each OnTransformation event from the client's
 * "Transformation_Visibility" source recomputes the client's Visibility from a Boolean bound
 * argument. _KrugScriptLoad stores the module, casts its client, fetches the binding by Guid,
 * wraps the handler in an EventProxy, subscribes it, and then runs the start hook. _Stop runs the
 * stop hook, unsubscribes, and drops the references it set. The handler relies on Client and
 * _Value, which only load assigns, so events and _Stop are expected only after _KrugScriptLoad has
 * run. Exceptions in the handler and the hooks are logged as warnings and not rethrown.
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
// Resource path: 0DF17E61/StrightLine2.cs
namespace Krug1462bfded34a4ad682acf35535891d2d 
{
    /// <summary>
    ///  Class that represent y loader for script :1462bfded34a4ad682acf35535891d2d
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// Typed reference to module.Client, cast once at load; the handler reads and replaces its
        /// Visibility through this field.
        /// </summary>
        StrightLine Client;
        
        #endregion
        #region Script loader public properties for inner public fields
        #endregion

		#region Script loader implementation

        private ScriptModule Module;

        //   onTransformationStart
        private EventProxy _OnOnTransformationVisibility_Proxy;

        private StrightLine _primitive;

        private Transformation Transformation_Visibility;

        //   ValueRef
        private Krug.Tools.Binding.BoundValue _Value;

        /// <summary>
        /// Goes through the binding when there is one; the null checks keep the property usable
        /// even if the argument engine returned no binding.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // With no binding, returns the Boolean read from a newly constructed Boolean-typed
                // AttributeValue, which is that type's default, instead of throwing.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                // With no binding, the assignment is silently dropped.
                if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        ///  CatchArguments
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {

            Module = module;
            Client = (StrightLine)module.Client;

            // Throws InvalidCastException if the module's argument engine is not an
            // ArgumentEngineWithBoundValues; the Guid selects which bound argument this script
            // reads.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6ab0cb3ec5eb422ea6721a9f025993a6"));

            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // The event is attached to the proxy's OnEvent rather than to the handler itself; if
            // the lookup above yields null, this line throws a NullReferenceException.
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);


            // Runs last, so the start hook already sees the handler attached.
            _StartUserCode();

        }

        public void _Stop()
        {
            // The stop hook runs first, while the handler is still attached.
            _StopUserCode();
            // A new delegate built from the same proxy and method compares equal to the one added
            // at load, so this removes it; it must come before the proxy is nulled, or building
            // the delegate would throw.
            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }
        #endregion

        #region User code source
        
        /// <summary>
        ///  User script event handling method ##onTransformationStart##
        /// </summary>
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                  // The pair table is rebuilt on each event, so no state carries over between
                  // calls.
                  InOutValuePairCollection pairs= new InOutValuePairCollection();
      Krug.Tools.AttributeValue falseInput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                 falseInput.AsObject=false;
Krug.Tools.AttributeValue falseOutput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                 falseOutput.AsInt32=0;
// First entry: input Object holding false, output Int32 0.
pairs.Add( new InOutValuePair(falseInput,falseOutput ));
Krug.Tools.AttributeValue trueInput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                 trueInput.AsObject=true;
Krug.Tools.AttributeValue trueOutput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                 trueOutput.AsInt32=1;
// Second entry: input true, output 1; entries are added in the order false, then true.
pairs.Add( new InOutValuePair(trueInput,trueOutput ));
// Receives the current visibility, the binding itself (not its value), the table, the client, and
// a Guid, and returns the new VisibilityX.
Krug.GraphicEngine.VisibilityX visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression (Client.Visibility,_Value, pairs , Client, new Guid("8e10746ad23e43f8ba982fc543d4b729"));  
// Assigned only after the call returns, so an exception inside it leaves the old Visibility in
// place.
Client.Visibility = visibility; 



            }
            catch (Exception ex)
            {
	            // Logged as a Warning with event id 0 and swallowed, so whoever raised
	            // OnTransformation never sees the exception.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions in this block are logged and swallowed, so a failing start hook does not
            // abort the load.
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
            // Exceptions are logged and swallowed, so _Stop still goes on to unsubscribe.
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
