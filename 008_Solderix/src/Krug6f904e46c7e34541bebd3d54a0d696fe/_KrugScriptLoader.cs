/*
 * Binds a script object to an engine Rectangle client supplied by a ScriptModule. Loading stores
 * the module, casts its client, looks up the "_primitive" event source and then runs the start
 * hook. Stopping runs the stop hook before dropping that reference.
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
namespace Krug6f904e46c7e34541bebd3d54a0d696fe
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		/// <summary>
		/// The type name is written in full because System.Drawing also defines a Rectangle, and
		/// both namespaces are imported here.
		/// </summary>
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Rectangle)(module.Client);
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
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
