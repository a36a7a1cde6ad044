/*
 * Loader for an RtfText client with no event handlers: load caches the module and client, looks up
 * _primitive and runs an empty start hook, and _Stop runs an empty stop hook and clears
 * _primitive.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Logging;
using System.Diagnostics;

namespace Krugdfe30cb440b6492b8716ac05c9fd6100
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;
        private ScriptModule Module;
        private RtfText _primitive;

		/// <summary>
		/// The cast throws InvalidCastException if the client is not an RtfText.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
            Client = (RtfText)module.Client;
			_primitive = (RtfText)Module.Client.GetEventSourceInstance ("_primitive");
		
			_StartUserCode();
		}

		public void _Stop()
		{
            _StopUserCode();
			_primitive = null;
		}

		#region event handlers
		#endregion

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
    }
}
