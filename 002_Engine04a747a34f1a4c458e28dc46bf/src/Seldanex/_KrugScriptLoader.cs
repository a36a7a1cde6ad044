/*
 * Sets up script hooks for a Mnemoscheme client. `_KrugScriptLoad` stores the module and its
 * client, looks up the "_primitive" event source and then runs the start hook. `_Stop` runs the
 * stop hook and then releases `_primitive`. Both hooks catch any exception and log it as a
 * warning, so user-code errors do not propagate to the host.
 */
using Krug.Tools.Logging;
using System;
using System.Diagnostics;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Canvases;
using Krug.GraphicEngine.Controls;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.EventsBasedScripting;
using System.Windows.Forms;

namespace Seldanex
{
    public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
    {
        #region Поля

		Mnemoscheme Client;
        ScriptModule Module;
		Mnemoscheme _primitive;

        #endregion

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Mnemoscheme)module.Client;
			// The cast throws if the event source is not a Mnemoscheme, and that aborts the load
			// before `_StartUserCode` runs.
			_primitive = (Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }

        public void _Stop()
        {
            // The stop hook runs before `_primitive` is cleared, so user code can still reach it
            // while stopping.
            _StopUserCode();

			_primitive = null;
        }

        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {

            }
            catch (Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
