/*
 * Hosts a script for a Group primitive. On load it saves the module, casts the client to Group and
 * fetches the "_primitive" event source, then runs the start hook. On stop it runs the stop hook
 * and nulls the primitive. Hook exceptions are logged as warnings.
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

namespace Obdavo
{
	public sealed class _KrugScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		private Group Client;
		private ScriptModule Module;

		private Group _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Group)module.Client;
			// The lookup goes through Module.Client, the same object just cast into Client, by the
			// source name "_primitive".
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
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
