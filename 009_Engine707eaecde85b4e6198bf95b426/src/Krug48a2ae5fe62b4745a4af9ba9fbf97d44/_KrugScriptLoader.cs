/*
 * Serves as the script entry point for a Primitive client, reachable across application domains
 * because it derives from MarshalByRefObject. A load call caches the module, the client and the
 * "_primitive" event source, each cast to its expected type, and then invokes the start hook. A
 * stop call invokes the stop hook and clears the cached primitive. Hook failures are traced as
 * warnings rather than rethrown.
 */
namespace Krug48a2ae5fe62b4745a4af9ba9fbf97d44
{
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Collections;
	using Krug.Tools.Logging;
	using Krug.Tools.AlgorithmsExtensions;
	using Krug.Tools.Colors;
	using Krug.Tools.Scripting.InternalTypes;
	using Krug.Tools.Scripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Debug;
	using Krug.GraphicEngine.Algorithms;
	using Krug.Tools.Controls;
	using Krug.Tools.Data;
	using Krug.Tools.Data.Xml;
	using Krug.GraphicEngine.AlgorithmsBasicTransformation;
	using Krug.Tools.Remoting;
	using Krug.Tools.Scripting.Transform;
	using Krug.Tools.Plugins;
	using Krug.Tools.Animation;
	using Krug.Tools.ArraysAlgorithms;
	using Krug.Tools.Network;
	using Krug.Tools.Memory;
	using Krug.Tools.ComputeTree;
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Krug.GraphicEngine.Primitive Client;
		ScriptModule Module;
		Krug.GraphicEngine.Primitive _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client =(Krug.GraphicEngine.Primitive)module.Client;
			// The cast runs before the try block in _StartUserCode, so a wrong type fails the
			// whole load call instead of being logged.
			_primitive =  (Krug.GraphicEngine.Primitive)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			// The stop hook comes first so that it runs with _primitive still available.
			_StopUserCode();
			_primitive = null;
		}
		void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				// Logged at Warning with id 0; the exception does not propagate to the caller of
				// the hook.
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
		void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception E)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, E);
			}
		}
	}

}
