/*
 * Script loader for a Rectangle client with no bound values or event handlers. Loading stores the
 * module and client, fetches the "_primitive" event source and runs an empty start hook; _Stop
 * runs an empty stop hook and drops _primitive.
 */
using System;

namespace Krug975266d6350d4a7f9929adf209d9ff24 {
	public sealed class _KrugScriptLoader : System.MarshalByRefObject {
		Krug.GraphicEngine.Primitives.Rectangle Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.GraphicEngine.Primitives.Rectangle _primitive;
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			Module = module;
			Client = ((Krug.GraphicEngine.Primitives.Rectangle)module.Client);
			_primitive = ((Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive"));
			_StartUserCode();
		}
		public void _Stop() {
			_StopUserCode();
			_primitive = null;
		}
		/// <summary>
		/// Any exception here is logged as a warning with event id 0.
		/// </summary>
		void _StartUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		void _StopUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
	}
}
