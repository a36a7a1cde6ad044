/*
 * Sets a Polygon client's LineColor on each OnTransformation event of its
 * "Transformation_LineColor" source, choosing between two fixed colours from a Boolean bound
 * argument. Load stores the module and client, fetches an Int32 binding and a Boolean binding by
 * Guid, subscribes the handler through an EventProxy, and runs the start hook. _Stop runs the stop
 * hook, unsubscribes, and clears the event-related fields. The handler reads the binding through
 * the Value property, so a missing binding still gives a colour rather than an exception.
 * Exceptions are logged as warnings.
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
using System.Drawing;
using SystemEx;
// =====================================
// Resource path: 0DF17E61/Polygon.cs
namespace Kruge1b32380205449fd911c37760bd64271 
{

    /// <summary>
    ///  Class that represent y loader for script :e1b32380205449fd911c37760bd64271
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// module.Client cast to Polygon; the handler assigns its LineColor.
        /// </summary>
        Polygon Client;
        
        #endregion
        #region Script loader public properties for inner public fields
        #endregion

		#region Script loader implementation

        private ScriptModule Module;

        //   onTransformationStart
        private EventProxy _OnOnTransformationLineColor_Proxy;

        private Polygon _primitive;

        private Transformation Transformation_LineColor;

        //   Visibility
        private Krug.Tools.Binding.BoundValue _Visible;

        /// <summary>
        /// Int32 view of the first binding, guarded against a missing binding.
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
                if (_Visible != null) _Visible.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        //   ValueRef
        private Krug.Tools.Binding.BoundValue _Value;

        /// <summary>
        /// Boolean view of the second binding; the handler branches on this property.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // Without a binding, the handler's branch depends on this default Boolean from a
                // new Boolean-typed AttributeValue.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        ///  CatchArguments
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {

            Module = module;
            Client = (Polygon)module.Client;

            // Both lookups need an ArgumentEngineWithBoundValues; _Visible is fetched before
            // _Value.
            _Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("034b0b3fe7494c4fbeb8dbedcfb182e1"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ae561043d7a745ff8c404b6d52c26701"));

            // Kept in a field so _Stop can build an equal delegate for removal.
            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
            _primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            // A null source from the lookup makes this line throw.
            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);


            // Runs once the handler is attached.
            _StartUserCode();

        }

        public void _Stop()
        {
            _StopUserCode();
            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            // Cleared only after the handler has been removed.
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        #endregion

        #region User code source
        
        /// <summary>
        ///  User script event handling method ##onTransformationStart##
        /// </summary>
        private void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                 // Goes through the property, so a missing binding falls back to its default
                 // instead of throwing.
                 if(Value)
{
// Bound value true gives Color.Red.
Client.LineColor = Color.Red;
} 
else
{
// Bound value false gives Color.Blue.
Client.LineColor = Color.Blue;
} 

            }
            catch (Exception exep)
            {
	            // Warning, id 0; a failed read of the binding leaves LineColor unchanged and does
	            // not reach the event's raiser.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exep);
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
            // Exceptions are logged, so _Stop still unsubscribes.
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
