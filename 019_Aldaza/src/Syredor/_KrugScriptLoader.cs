/*
 * Connects a script to an RtfText primitive. Loading records the module, casts its client to
 * RtfText, fetches the "_primitive" event source and starts user code. Stopping ends user code and
 * then nulls the primitive. Hook exceptions are logged as warnings rather than rethrown.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Diagnostics;
using System.Windows.Forms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;

namespace Syredor
{
	public sealed class _KrugScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;

		private RtfText _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (RtfText)module.Client;
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// The primitive is cleared only after the stop hook has run, so that hook can still
			// use it.
			_primitive = null;
		}

		private void _StartUserCode( ) 
		{
			try {
			} catch ( System.Exception e ) {
				Log.System.TraceData( TraceEventType.Warning, 0, e );
			}
		}

		private void _StopUserCode( ) 
		{
			try {
			} catch ( System.Exception e ) {
				Log.System.TraceData( TraceEventType.Warning, 0, e );
			}
		}

			
		
		
	}
}
