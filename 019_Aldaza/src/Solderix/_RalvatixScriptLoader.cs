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

namespace Solderix
{
	/// <summary>
	/// Binds an Image element. The full name is kept because the System.Drawing import also brings
	/// in an Image type.
	/// </summary>
	public sealed class _RalvatixScriptLoader: System.MarshalByRefObject , IStandartScript
	{
		private Ralvatix.GraphicEngine.Primitives.Image Client;
		private ScriptModule Module;

		private Ralvatix.GraphicEngine.Primitives.Image _primitive;

		public void _RalvatixScriptLoad(ScriptModule module)
		{
			Module = module;
			// The casts throw InvalidCastException unless the client is this Image type, so a
			// wrong element fails the load.
			Client = (Ralvatix.GraphicEngine.Primitives.Image)module.Client;
			_primitive = (Ralvatix.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// User stop code runs while _primitive is still set. It is cleared only afterwards.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}

		private void _StartUserCode( ) 
		{
			// Exceptions are logged as warnings and not rethrown, so one script cannot break the
			// display.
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
