/*
 * Binds a script to one Rectangle: _KrugScriptLoad stores the module and client, fetches the
 * "_primitive" event source, then calls the start hook; _Stop calls the stop hook, then clears
 * that reference.
 */
using System;

namespace Krug62ea19abf79e403da7a0fe76639ed014
{
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.GraphicEngine.Primitives.Rectangle _primitive;

		public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
		{
			this.Module = module;
			// Throws InvalidCastException here if the client is any other type, so the start hook
			// never runs.
			Krug.GraphicEngine.Primitives.Rectangle _client =(Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			this.Client = _client;

			//		automatically generated code. don't change this line.	
			this._primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		
		}

		public void _Stop()
		{
			_StopUserCode();
			this._primitive=null;
		
		}
		private void _StartUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
			}
		
		}
		private void _StopUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				// Stop-hook exceptions are logged as warnings and swallowed, so _Stop still clears
				// the reference.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
			}
		
		}
	}
}
