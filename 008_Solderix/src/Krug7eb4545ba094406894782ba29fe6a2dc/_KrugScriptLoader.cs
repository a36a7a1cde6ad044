/*
 * Recomputes a StrightLine client's Visibility on each OnTransformation event of its
 * "Transformation_Visibility" source, using a Boolean bound argument. It also fetches a second,
 * Int32 binding, exposed as Visible, which the handler does not read. Load stores the module and
 * client, fetches both bindings by Guid, subscribes the handler through an EventProxy, and runs
 * the start hook. _Stop runs the stop hook, unsubscribes, and clears the event-related fields, but
 * leaves both bindings assigned. Handler and hook exceptions are logged as warnings.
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
// Resource path: 0DF17E61/StrightLine3.cs
namespace Krug7eb4545ba094406894782ba29fe6a2dc 
{
    /// <summary>
    ///  Class that represent y loader for script :7eb4545ba094406894782ba29fe6a2dc
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// module.Client cast to StrightLine; the handler reads and writes its Visibility here.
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
        /// Boolean view of the first binding, guarded against a missing binding.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // Falls back to the default Boolean of a new Boolean-typed AttributeValue when
                // there is no binding.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                // No-op without a binding.
                if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        //   Visibility
        private Krug.Tools.Binding.BoundValue _Visible;

        /// <summary>
        /// Int32 view of the second binding; it follows the same null-guard pattern as Value.
        /// </summary>
        public Int32 Visible
        {
            get
            {
                // Without a binding, returns the default Int32 of a new Int32-typed
                // AttributeValue.
                if (_Visible == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                else return _Visible.GetValue().AsInt32;
            }
            set
            {
                // No-op without a binding; otherwise the int is wrapped in a new AttributeValue.
                if (_Visible != null) _Visible.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        ///  CatchArguments
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {

            Module = module;
            Client = (StrightLine)module.Client;

            // Each Guid selects one argument; both calls need the engine to be an
            // ArgumentEngineWithBoundValues.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b979844d08869b5e5796312805"));
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("61830e8b50c0434c8c47dc74b708f6d6"));

            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // A null source from the lookup makes this subscription throw.
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);


            // Runs last, with the handler already attached.
            _StartUserCode();

        }

        public void _Stop()
        {
            // The stop hook runs while the handler is still attached.
            _StopUserCode();
            // Removal depends on the proxy field still being set; a new delegate over the same
            // proxy and method matches the one added.
            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            // Cleared only after removal, since removal needs it.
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
                  // Built fresh on each event.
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
// Holds false→0 and true→1, in that order.
pairs.Add( new InOutValuePair(trueInput,trueOutput ));
// Only _Value feeds this call; _Visible plays no part here.
Krug.GraphicEngine.VisibilityX visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression (Client.Visibility,_Value, pairs , Client, new Guid("e7532bd29daf4e0fa33df3d77866e58c"));  
// Assigned only if the transform returns normally.
Client.Visibility = visibility; 


            }
            catch (Exception ex)
            {
	            // Warning, id 0; the exception stops here.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions are logged, so load completes.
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
            // Exceptions are logged, so _Stop continues to unsubscribe.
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
