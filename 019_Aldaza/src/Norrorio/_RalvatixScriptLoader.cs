using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Algorithms;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.Tools.Binding;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Scripting;

using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Primitives;

namespace Norrorio
{
	/// <summary>
	/// Binds a Rectangle element. The full name is kept because the System.Drawing import also
	/// brings in a Rectangle type.
	/// </summary>
	public sealed class _RalvatixScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		private Ralvatix.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;

		private Ralvatix.GraphicEngine.Primitives.Rectangle _primitive;

		public void _RalvatixScriptLoad(ScriptModule module)
		{
			Module = module;
			// The casts throw InvalidCastException unless the client is this Rectangle type, so a
			// wrong element fails the load.
			Client = (Ralvatix.GraphicEngine.Primitives.Rectangle)module.Client;
			_primitive = (Ralvatix.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// User stop code runs before _primitive is cleared, so it can still use the element.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}

		private void _StartUserCode( ) 
		{
			// Exceptions are logged as warnings and not rethrown, so the host goes on loading
			// other scripts.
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
