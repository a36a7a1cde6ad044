/*
 * Binds a script to a VolumeRectangle primitive. Loading stores the module, casts its client and
 * looks up the "_primitive" event source, then runs the user start hook. _Stop runs the user stop
 * hook and then clears that reference. No event handlers are attached, so the script is idle
 * between load and stop.
 */
namespace Krugdbc9a50c04ed4486b72ba8c370c4c789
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
		Krug.GraphicEngine.Primitives.VolumeRectangle Client;
		ScriptModule Module;
		Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The explicit cast throws InvalidCastException if the module's client is not a
			// VolumeRectangle.
			Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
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
				// Stop-hook failures are logged here, so _Stop still clears _primitive afterwards.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
