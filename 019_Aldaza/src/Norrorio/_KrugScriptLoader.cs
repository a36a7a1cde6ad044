/*
 * Binds a script to a Krug Rectangle primitive. Loading saves the module, casts the client,
 * resolves the "_primitive" source and starts user code. Stopping ends user code and then clears
 * the primitive. Both user-code hooks log exceptions as warnings.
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

namespace Norrorio
{
	public sealed class _KrugScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		/// <summary>
		/// This is fully qualified because System.Drawing is also imported and has its own
		/// Rectangle, which would make the short name ambiguous.
		/// </summary>
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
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
