/*
 * Binds a script object to an RtfText client supplied by a ScriptModule. Loading stores the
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
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Data.Querying.Criterions;
using Krug.Tools.Binding;
using Krug.Tools.Data;
using Krug.Tools.Data.XmlPersistence;
using Krug.Tools.Converting.To;
namespace Krug20b70fc005b64e08b3a6cac29cc5fd5c
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (RtfText)(module.Client);
			// This direct cast, like the one above, throws InvalidCastException when the object is
			// not an RtfText, so the start hook is not reached.
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private RtfText _primitive;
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
