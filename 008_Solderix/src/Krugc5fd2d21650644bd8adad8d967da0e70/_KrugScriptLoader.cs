/*
 * Binds a script object to an engine Image client supplied by a ScriptModule. Loading stores the
 * module, casts its client, looks up the "_primitive" event source and then runs the start hook.
 * Stopping runs the stop hook before dropping that reference.
 */
#pragma warning disable
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Iterative;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Data.Querying.Criterions;
using Krug.Tools.Binding;
using Krug.Tools.Data;
using Krug.Tools.Data.XmlPersistence;
using Krug.Tools.Converting.To;
namespace Krugc5fd2d21650644bd8adad8d967da0e70
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		/// <summary>
		/// The type name is written in full because System.Drawing also defines an Image, and both
		/// namespaces are imported.
		/// </summary>
		private Krug.GraphicEngine.Primitives.Image Client;
		private ScriptModule Module;
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Image)(module.Client);
			_primitive = (Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private Krug.GraphicEngine.Primitives.Image _primitive;
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
