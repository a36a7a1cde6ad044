/*
 * Wires a script to its host module: loading stores the module and its client, resolves the
 * client's event source named "_primitive", then runs the start hook. Stopping runs the stop hook,
 * then drops that reference. Both hooks log exceptions as system warnings instead of throwing.
 */
using System;
using System.Diagnostics;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Formulas;
using Krug.Tools.Logging;
using Krug.Tools.Memory;
using Krug.Tools.Messages;
using Krug.Tools.Properties;
using Krug.Tools.Reporting;
using Krug.Tools.Reporting.Connectors;
using Krug.Tools.Scripting;
namespace Krug621b2c3c22f045c4823dca982b29306e 
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain reach this
    /// instance through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        Mnemoscheme Client;
        ScriptModule Module;
        
        Mnemoscheme _primitive;
        
        public void _KrugScriptLoad(ScriptModule module)
        {        
            Module = module;
            Client = (Mnemoscheme)module.Client;
            // The cast throws if the source is not a Mnemoscheme, so the start hook never runs.
            _primitive = (Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }

        public void _Stop()
        {
            // The stop hook runs first so it can still use _primitive before it is cleared.
            _StopUserCode();
            _primitive = null;
        }

        

        void _StartUserCode()
        {
            try 
            { 
			} 
            catch (Exception e) 
            { 
                // Swallowing the exception keeps _KrugScriptLoad from failing.
                Log.System.TraceData(TraceEventType.Warning, 0, e); 
            }
        }

        void _StopUserCode()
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
