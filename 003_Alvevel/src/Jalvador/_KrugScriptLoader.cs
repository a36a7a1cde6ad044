/*
 * Binds a script to its scripting module and to a reaction's start event. _KrugScriptLoad keeps
 * the module, casts its client to a Group, looks up the "_primitive" and reaction event sources,
 * and subscribes a proxy to the reaction's ReactionStart event before running the start hook.
 * _Stop runs the stop hook, unsubscribes that same proxy and then clears every reference. The
 * handler and both hooks log exceptions as warnings.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;

using Krug.GraphicEngine.Widgets;
using Krug.GraphicEngine.Animation;
using Krug.GraphicEngine.ContourEditing;
using Krug.GraphicEngine.InteractiveWorkspace.InputModes;

namespace Jalvador
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Group Client;
		ScriptModule Module;

		private EventProxy _OnReaction792a3674c4aa47daa688e9598594d5ba_Proxy;
		private Group  _primitive;
		private Reaction Reaction792a3674c4aa47daa688e9598594d5ba;

		public void _KrugScriptLoad(ScriptModule module)
		{

			Module = module;
			Client = (Group)module.Client;
			// The proxy is kept in a field so _Stop can detach the very delegate attached below.
			_OnReaction792a3674c4aa47daa688e9598594d5ba_Proxy = new EventProxy(OnReaction792a3674c4aa47daa688e9598594d5ba);
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");
			Reaction792a3674c4aa47daa688e9598594d5ba = (Reaction)Module.Client.GetEventSourceInstance("Reaction792a3674c4aa47daa688e9598594d5ba");
			Reaction792a3674c4aa47daa688e9598594d5ba.ReactionStart+= _OnReaction792a3674c4aa47daa688e9598594d5ba_Proxy.OnEvent;

			// main driver

			_StartUserCode();
		}


		/// <summary>
		/// Interface Krug.Tools.Scripting.IStandartScript members.
		/// </summary>
		public void _Stop()
		{

			// main driver
			_StopUserCode();

			// Must come before the proxy and reaction fields are nulled, or the unsubscribe would
			// throw NullReferenceException and leave the handler attached.
			Reaction792a3674c4aa47daa688e9598594d5ba.ReactionStart -= _OnReaction792a3674c4aa47daa688e9598594d5ba_Proxy.OnEvent;
			_OnReaction792a3674c4aa47daa688e9598594d5ba_Proxy = null;
			_primitive = null;
			Reaction792a3674c4aa47daa688e9598594d5ba = null;
		}

		private void OnReaction792a3674c4aa47daa688e9598594d5ba(object sender, EventArgs e)
		{
			try
			{
				
			}
			catch (Exception err)
			{
				// Logged and swallowed so an error never propagates back into the reaction that
				// raised the event.
				Log.System.TraceData(TraceEventType.Warning, 0, err);
			}
		}

		/// <summary>
		/// user code
		/// </summary>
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
