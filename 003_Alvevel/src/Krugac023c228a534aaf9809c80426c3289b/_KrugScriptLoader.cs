/*
 * Sets up a script module's group client for scripted start and stop code. Loading stores the
 * module and the Group client, resolves the _primitive event source by name, then runs the start
 * hook. Stopping runs the stop hook first and clears _primitive afterwards, so the hook can still
 * reach it.
 */
namespace Krugac023c228a534aaf9809c80426c3289b {
    
    using Gdi=System.Drawing;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Primitives;
    
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;
    using Krug.Tools;
    using Krug.Tools.Binding;
    
    
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private Krug.GraphicEngine.Group Client;
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        private Krug.GraphicEngine.Group _primitive;
        
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            Module = module;
            // The module's client must be a Group, or this cast throws InvalidCastException.
            Client = ((Krug.GraphicEngine.Group)(module.Client));
            _primitive = ((Krug.GraphicEngine.Group)(Module.Client.GetEventSourceInstance("_primitive")));
            _StartUserCode();
        }
        
        public void _Stop() {
            _StopUserCode();
            _primitive = null;
        }
        
        /// <summary>
        /// Failures are caught and logged as warnings, so loading completes regardless of what the
        /// start code does.
        /// </summary>
        private void _StartUserCode() {
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
                
                
            }
            catch (System.Exception e) {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
