/*
 * Connects a reaction found by name in the client group to a handler that decodes a presentation
 * locator and calls AlgorithmCrossing.FunctionExpression with it, the group, three fixed Guids,
 * position 200,200 and size 800 by 600. Load caches the module and client, resolves the reaction
 * and _primitive, attaches the handler via an EventProxy and runs the start hook. Stop reverses
 * this in order: stop hook, detach through the stored proxy, clear fields.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.Tools.Logging;
using System.Diagnostics;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.SCADA.Core.Desktops;
using Krug.ObjectModel.Binding;
using System.Drawing;


namespace Krugce687d006c984f128833cd29e6a04dff
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Group Client;
        private ScriptModule Module;
        private EventProxy _OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1_Proxy;
        private Group _primitive;
        private Reaction Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1;

		/// <summary>
		/// Both lookups go through Module.Client, the same object cached as Client. The
		/// subscription is made before the start hook, so the order of these steps must be kept.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
            Client = (Group)module.Client;
            // Keeping this exact proxy is what lets _Stop detach; unsubscribing with a delegate on
            // any other proxy instance would silently do nothing.
            _OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1_Proxy = new EventProxy(new EventHandler(OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1));
			_primitive = (Group)Module.Client.GetEventSourceInstance ("_primitive");
			Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1 = (Reaction)Module.Client.GetEventSourceInstance ("Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1");
			Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1.ReactionStart += new System.EventHandler (_OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1_Proxy.OnEvent);
		
			_StartUserCode();
		}

		public void _Stop()
		{
            _StopUserCode();
			// Removal works with a newly built delegate because delegate equality compares target
			// and method; it must come before the proxy field is set to null.
			Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1.ReactionStart -= new System.EventHandler (_OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1_Proxy.OnEvent);
			_OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1_Proxy = null;
			// Client and Module are not cleared here, only the looked-up sources and the proxy.
			_primitive = null;
			Reaction1c3cbcb3afdc440ba18ccc61bddbd1b1 = null;
		}

		#region event handlers
		/// <summary>
		/// Called through the proxy once per ReactionStart; sender and e are not used.
		/// </summary>
		private void OnReaction1c3cbcb3afdc440ba18ccc61bddbd1b1(object sender, EventArgs e)
		{
			try
			{
PresentationLocator locator = AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC43INGN0YLQsNC2Wzcg0Y3RgtCw0LZdBgQAAAAKNyDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4Ljcg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC43INGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
// The client group is passed as the context, together with fixed Guids, the decoded locator and a
// fixed point and size.
AlgorithmCrossing.FunctionExpression(this.Client, AlgorithmCrossingBehavior.ImmediatlyWithCurrentValues, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new Point(200,200), new Size(800, 600));
			}
			catch (Exception exc)
			{
				// Any exception from decoding or the call is logged as a warning with id 0 and
				// swallowed here.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
		#endregion

		/// <summary>
		/// Called last in load; code put in the try has its exceptions logged rather than breaking
		/// the load.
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
