#pragma warning disable 1591

namespace Krugfd78a8b3395e4eb0b89a3a549f4831fc {
	using System;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.Tools.Scripting;
	using Krug.Tools.Collections.TypeBased;
	using Krug.Tools.Logging;
	

    /// <summary>
    ///   This class represents an instance of ScriptLoader that is generated to execute a script.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject
    {

        // Define the script accessible client instance.
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        private ScriptModule Module;

        // Private declaration of the event proxy
        private EventProxy _OnOnTransformationLineColor_Proxy;
        
        private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        
        /// <summary>
        /// Called by the host to attach this script; throws InvalidCastException when the client is
        /// another type than Rectangle.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Prepare the user script space accessing parameters.
            Module = module;
            Client = ((Krug.GraphicEngine.Primitives.Rectangle)(module.Client)) ;
            // Created before the subscription below, which binds to this proxy's OnEvent.
            _OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            _primitive = ((Krug.GraphicEngine.Primitives.Rectangle)((Module.Client.GetEventSourceInstance("_primitive"))));
            Transformation_LineColor = ((Krug.GraphicEngine.Transformation)((Module.Client.GetEventSourceInstance("Transformation_LineColor"))));
            // A null result from the Transformation_LineColor lookup fails here with
            // NullReferenceException.
            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            // Runs after subscribing, so line-colour events raised during user start code already
            // reach the handler.
            _StartUserCode();
        }
        public void _Stop()
        {
            // User stop code runs while the handler is still attached and the fields are still
            // set.
            _StopUserCode();
            // Delegate removal matches by target and method, so it needs this same proxy instance;
            // the proxy is cleared only afterwards.
            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }
        
        // Define all the callback event signatures.
        /// <summary>
        ///  This event is the callback destination 
        ///  for the OnTransformation event.
        /// </summary>
        private void OnOnTransformationLineColor(
            object sender, 
            EventArgs e)
        {
            try {
            }
            catch(Exception ex) {
                // Handler failures are logged as warnings with id 0 and swallowed, so they never
                // reach the code raising the event.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        
        
        /// <summary>
        ///   This method is where the user startup code is located.
        /// </summary>
        private void _StartUserCode()
        {
            try {
            }
            catch(Exception e) {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        

        private void _StopUserCode()
        {
            try {
            }
            catch(Exception e) {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
    }
}
