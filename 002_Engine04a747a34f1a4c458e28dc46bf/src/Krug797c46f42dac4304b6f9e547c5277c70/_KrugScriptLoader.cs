/*
 * Binds a script to an RtfText primitive. Loading stores the module, casts its client and looks up
 * the "_primitive" event source, then runs the user start hook. _Stop runs the user stop hook and
 * clears that reference. No events are subscribed, so nothing of this script runs between load and
 * stop.
 */
namespace Krug797c46f42dac4304b6f9e547c5277c70
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.Tools.Scripting.CodeDomScripting;
	using Krug.ObjectModel;
	using Krug.ObjectModel.Application;
	using Krug.ObjectModel.Application.Display;
	using Krug.ObjectModel.Geometry;
	using Krug.ObjectModel.Data;
	using Krug.ObjectModel.Binding;
	using Krug.ObjectModel.Attachments;
	using Krug.Tools.MathHelpers;
	using Krug.Tools.Logging;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		Krug.GraphicEngine.Primitives.RtfText Client;
		ScriptModule Module;
		Krug.GraphicEngine.Primitives.RtfText _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The explicit cast throws InvalidCastException if the module's client is not an
			// RtfText.
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exception)
			{
				// Failures in the start hook are logged as warnings and are not rethrown.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception exception)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
