/*
 * Script loader for an RtfText client. Loading keeps the module and client, looks up the
 * "_primitive" event source and calls an empty start hook; _Stop calls an empty stop hook, then
 * clears _primitive.
 */
using System;

namespace Krug5ee70d4387c243a1a5659fbcacfe57d8 {
	public sealed class _KrugScriptLoader : System.MarshalByRefObject {
		Krug.GraphicEngine.Primitives.RtfText Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.GraphicEngine.Primitives.RtfText _primitive;
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			Module = module;
			// module.Client must be an RtfText, or this cast throws InvalidCastException.
			Client = ((Krug.GraphicEngine.Primitives.RtfText)module.Client);
			_primitive = ((Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive"));
			_StartUserCode();
		}
		public void _Stop() {
			_StopUserCode();
			_primitive = null;
		}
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
