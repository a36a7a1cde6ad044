/*
 * Binds a script to a Krug Image primitive. _KrugScriptLoad stores the module, casts its client,
 * fetches the "_primitive" event source and runs the start hook. _Stop runs the stop hook and then
 * clears the primitive. Both hooks log any exception as a warning.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Drawing;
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

namespace Solderix
{
	public sealed class _KrugScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		/// <summary>
		/// This is fully qualified because System.Drawing is also imported and declares its own
		/// Image, which would make the short name ambiguous.
		/// </summary>
		private Krug.GraphicEngine.Primitives.Image Client;
		private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Image _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Image)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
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
