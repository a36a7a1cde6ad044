/*
 * Binds a StrightLine client's Visibility to a Boolean bound argument, recomputing it each time
 * the client's "Transformation_Visibility" source raises OnTransformation. Loading stores the
 * module and client, looks up the binding by Guid, routes the event through an EventProxy, and
 * then calls the start hook. Stopping calls the stop hook, detaches the proxy, and clears the
 * event-related fields. Both the handler and _Stop use fields set only by _KrugScriptLoad, so load
 * must come first. Exceptions in the handler and in both hooks are caught and written to the
 * system log as warnings.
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
// Resource path: 0DF17E61/StrightLine.cs
namespace Krug1b33b87f4d6d4b3eac51b911ead03615 
{
    /// <summary>
    ///  Class that represent y loader for script :1b33b87f4d6d4b3eac51b911ead03615
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// The module's client cast to StrightLine; an InvalidCastException at load means the
        /// module is attached to another primitive type.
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
        /// Boolean view of the bound argument, guarded against a missing binding.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // A missing binding yields the default Boolean of a fresh Boolean-typed
                // AttributeValue rather than an exception.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                // Nothing is stored when no binding exists.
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

            // The Guid picks this script's argument; the cast requires the engine to be an
            // ArgumentEngineWithBoundValues.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e0d1064da14543e2b6570645e8cc2961"));

            // The proxy is kept in a field because _Stop needs the same target object to build an
            // equal delegate for removal.
            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // Subscribes only after the lookup and cast have succeeded; a null source would throw
            // here.
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);


            // Called after subscription, so the handler is live while start code runs.
            _StartUserCode();

        }

        public void _Stop()
        {
            // Runs before detaching, so stop code still has the handler attached.
            _StopUserCode();
            // Delegate equality on the proxy and OnEvent makes this remove the load-time
            // subscription; it depends on the proxy field still being set.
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
                  // New table on each event, holding two input/output entries.
                  InOutValuePairCollection pairs= new InOutValuePairCollection();
      Krug.Tools.AttributeValue falseInput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                 falseInput.AsObject=false;
Krug.Tools.AttributeValue falseOutput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                 falseOutput.AsInt32=0;
pairs.Add( new InOutValuePair(falseInput,falseOutput ));
Krug.Tools.AttributeValue trueInput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                 trueInput.AsObject=true;
Krug.Tools.AttributeValue trueOutput=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                 trueOutput.AsInt32=1;
// Table now holds false→0 then true→1, with Object inputs and Int32 outputs.
pairs.Add( new InOutValuePair(trueInput,trueOutput ));
// Takes the current visibility, the binding, the table, the client, and a Guid, and returns the
// visibility to apply.
Krug.GraphicEngine.VisibilityX visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression (Client.Visibility,_Value, pairs , Client, new Guid("8e10746ad23e43f8ba982fc543d4b729"));  
// Written back only if the transform returned without throwing.
Client.Visibility = visibility; 



            }
            catch (Exception ex)
            {
	            // Warning, event id 0; the exception stops here and does not reach the event's
	            // raiser.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            // Any exception here is logged, and load still returns normally.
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
            // Any exception here is logged, so unsubscription in _Stop still happens.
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
