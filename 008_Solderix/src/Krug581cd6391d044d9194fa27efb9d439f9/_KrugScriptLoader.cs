/*
 * Drives two properties of a StrightLine client, LineColor and Visibility, from one Boolean bound
 * argument. Each property has its own Transformation source and its own EventProxy, and each
 * OnTransformation event re-runs the matching handler. Load stores the module and client, looks up
 * the binding, creates both proxies, resolves the sources, subscribes both, and then runs the
 * start hook. _Stop reverses this: stop hook, both unsubscriptions, then nulling of proxies and
 * sources. Both handlers read the same _Value, so a single binding feeds both the colour and the
 * visibility. Exceptions in handlers and hooks are logged as warnings rather than rethrown.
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
// Resource path: 0DF17E61/StrightLine1.cs
namespace Krug581cd6391d044d9194fa27efb9d439f9 
{

    /// <summary>
    ///  Class that represent y loader for script :581cd6391d044d9194fa27efb9d439f9
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// Typed reference to module.Client; both handlers read and replace properties on it.
        /// </summary>
        StrightLine Client;
        
        #endregion
        #region Script loader public properties for inner public fields
        #endregion

		#region Script loader implementation

        private ScriptModule Module;

        //   onTransformationStart
        private EventProxy _OnOnTransformationLineColor_Proxy;

        /// <summary>
        /// Separate from the LineColor proxy, so each event source can be detached on its own.
        /// </summary>
        private EventProxy _OnOnTransformationVisibility_Proxy;

        private StrightLine _primitive;

        /// <summary>
        /// Source whose OnTransformation triggers the colour handler.
        /// </summary>
        private Transformation Transformation_LineColor;

        /// <summary>
        /// Source whose OnTransformation triggers the visibility handler.
        /// </summary>
        private Transformation Transformation_Visibility;

        //   ValueRef
        private Krug.Tools.Binding.BoundValue _Value;

        /// <summary>
        /// Boolean view of the shared binding used by both handlers.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // With no binding, returns the default Boolean of a freshly built Boolean-typed
                // AttributeValue.
                if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
            set
            {
                // A write is dropped when no binding was found.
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

            // Requires the engine to be an ArgumentEngineWithBoundValues, otherwise
            // InvalidCastException; the Guid selects the argument.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a08672921232405fb19e8ff5ee65785c"));

            // Both proxies are created before any lookup, and _Stop needs them to build equal
            // delegates for removal.
            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            // Both sources are resolved and cast before either subscription, so a failed cast here
            // leaves no handler attached.
            Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);


            // Runs once both handlers are attached.
            _StartUserCode();

        }

        public void _Stop()
        {
            // Stop code runs while both handlers are still attached.
            _StopUserCode();
            // Each removal uses a new delegate over the same proxy and method, which compares
            // equal to the one added; both must run before the proxies are nulled.
            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationLineColor_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
            Transformation_Visibility = null;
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
                  // Colour table, rebuilt on each colour event.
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
// Entries are false→0 and then true→1, with Object inputs and Int32 outputs.
pairs.Add( new InOutValuePair(trueInput,trueOutput ));
// Takes the current LineColor, the binding, the table, the client, and a Guid, and returns a
// System.Drawing.Color.
System.Drawing.Color lineColor=AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor,_Value, pairs , Client, new Guid("0a30abe6ce094c0a85931f4d87cb6d34"));  
// Replaced only if the colour transform returned normally.
Client.LineColor = lineColor; 


            }
            catch (Exception ex)
            {
	            // Warning, id 0; a colour failure does not stop later visibility events.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        ///  User script event handling method ##onTransformationStart##
        /// </summary>
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                  // Visibility table, built independently of the colour table even though the
                  // entries are the same.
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
pairs.Add( new InOutValuePair(trueInput,trueOutput ));
// Takes the current Visibility, the same binding, this table, and a different Guid from the colour
// call.
Krug.GraphicEngine.VisibilityX visibility=AlgorithmBasicTransformVisibilityX.FunctionExpression (Client.Visibility,_Value, pairs , Client, new Guid("fb41f589c6ac4e4394e67710cdeadca0"));  
// Left unchanged if the transform throws.
Client.Visibility = visibility; 



            }
            catch (Exception ex)
            {
	            // Logged and swallowed, so the event's raiser does not see the exception.
	            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions here are logged, and load still returns.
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
            // Exceptions here are logged, so both unsubscriptions in _Stop still run.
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
