/*
 * On every start of a named reaction in the client group, decodes a fixed presentation locator and
 * hands it with the group, three fixed Guids, position 200,200 and size 800 by 600 to
 * AlgorithmCrossing.FunctionExpression. _KrugScriptLoad caches the module and client, resolves the
 * reaction and _primitive by name, subscribes through an EventProxy and runs the start hook. _Stop
 * runs the stop hook, detaches through the same proxy and clears the fields; calling it before a
 * successful load throws NullReferenceException.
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


namespace Krugea0ca9fa301743608251a4baa2a177c8
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Group Client;
        private ScriptModule Module;
        private EventProxy _OnReaction12b82845b38f4327a380e9297d9093ca_Proxy;
        private Group _primitive;
        private Reaction Reaction12b82845b38f4327a380e9297d9093ca;

		/// <summary>
		/// The subscription precedes the start hook, so the handler is live while start code runs.
		/// A wrong source type throws InvalidCastException from the cast, uncaught here.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
            Client = (Group)module.Client;
            // This proxy reference is needed again in _Stop, since only a delegate on the same
            // instance removes the subscription.
            _OnReaction12b82845b38f4327a380e9297d9093ca_Proxy = new EventProxy(new EventHandler(OnReaction12b82845b38f4327a380e9297d9093ca));
			_primitive = (Group)Module.Client.GetEventSourceInstance ("_primitive");
			Reaction12b82845b38f4327a380e9297d9093ca = (Reaction)Module.Client.GetEventSourceInstance ("Reaction12b82845b38f4327a380e9297d9093ca");
			Reaction12b82845b38f4327a380e9297d9093ca.ReactionStart += new System.EventHandler (_OnReaction12b82845b38f4327a380e9297d9093ca_Proxy.OnEvent);
		
			_StartUserCode();
		}

		public void _Stop()
		{
            _StopUserCode();
			// The new delegate equals the attached one because both target the same proxy and
			// method; this step must precede clearing the proxy field.
			Reaction12b82845b38f4327a380e9297d9093ca.ReactionStart -= new System.EventHandler (_OnReaction12b82845b38f4327a380e9297d9093ca_Proxy.OnEvent);
			_OnReaction12b82845b38f4327a380e9297d9093ca_Proxy = null;
			_primitive = null;
			Reaction12b82845b38f4327a380e9297d9093ca = null;
		}

		#region event handlers
		/// <summary>
		/// Invoked via the proxy on each ReactionStart, with sender and e ignored.
		/// </summary>
		private void OnReaction12b82845b38f4327a380e9297d9093ca(object sender, EventArgs e)
		{
			try
			{
PresentationLocator locator = AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC44INGN0YLQsNC2Wzgg0Y3RgtCw0LZdBgQAAAAKOCDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4Ljgg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC44INGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
// Passes the client group, an immediate-with-current-values behaviour, three fixed Guids, the
// decoded locator and a fixed point 200,200 and size 800 by 600.
AlgorithmCrossing.FunctionExpression(this.Client, AlgorithmCrossingBehavior.ImmediatlyWithCurrentValues, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new Point(200,200), new Size(800, 600));
			}
			catch (Exception exc)
			{
				// Failures are logged as warnings with event id 0 and not rethrown, so the
				// reaction that raised the event is unaffected.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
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

		/// <summary>
		/// Runs first in _Stop while references are still set; exceptions from code placed in the
		/// try are logged so detaching still happens.
		/// </summary>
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
