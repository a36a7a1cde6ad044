/*
 * Binds a script object to its host module and runs a start hook and a stop hook. _KrugScriptLoad
 * stores the module, casts its client and its "_primitive" event source to Primitive, and then
 * runs the start hook. _Stop runs the stop hook and then clears _primitive. Both hooks report any
 * exception as a warning and do not rethrow it.
 */
namespace Krug139379be46624fc2850da928d9c150be
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitive Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitive _primitive;
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // These casts are outside any try block. If the client is not a Primitive,
            // InvalidCastException reaches the caller, _StartUserCode never runs, and Module is
            // already set.
            Client = (Krug.GraphicEngine.Primitive)module.Client;
			_primitive = (Krug.GraphicEngine.Primitive)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        public void _Stop()
        {
            // The stop hook runs while _primitive is still assigned, so stop-time code can still
            // use it.
            _StopUserCode();
			_primitive = null;
        }
        
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}
