/*
 * Subscribes to a named reaction of the client group and, on every reaction start, passes the
 * group, three fixed Guids, a decoded presentation locator, position 200,200 and size 800 by 600
 * to AlgorithmCrossing.FunctionExpression. _KrugScriptLoad must run first: it caches the module
 * and client, looks up the reaction and _primitive, attaches the handler through an EventProxy and
 * calls the start hook. _Stop calls the stop hook, detaches through the same proxy and clears the
 * fields.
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


namespace Krug2f5f9a0cfc4b47fa933e746102c9c79a
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Group Client;
        private ScriptModule Module;
        private EventProxy _OnReaction058fb02fe3b14865964c13c28b74ac57_Proxy;
        private Group _primitive;
        private Reaction Reaction058fb02fe3b14865964c13c28b74ac57;

		/// <summary>
		/// The handler is attached before _StartUserCode runs, so a reaction raised during start
		/// code is already handled. An unexpected source type fails the cast with
		/// InvalidCastException, and a missing reaction fails the subscription; both escape to the
		/// host.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
            Client = (Group)module.Client;
            // The proxy instance must stay in this field until _Stop, since removal only matches a
            // delegate whose target is this same object.
            _OnReaction058fb02fe3b14865964c13c28b74ac57_Proxy = new EventProxy(new EventHandler(OnReaction058fb02fe3b14865964c13c28b74ac57));
			_primitive = (Group)Module.Client.GetEventSourceInstance ("_primitive");
			Reaction058fb02fe3b14865964c13c28b74ac57 = (Reaction)Module.Client.GetEventSourceInstance ("Reaction058fb02fe3b14865964c13c28b74ac57");
			Reaction058fb02fe3b14865964c13c28b74ac57.ReactionStart += new System.EventHandler (_OnReaction058fb02fe3b14865964c13c28b74ac57_Proxy.OnEvent);
		
			_StartUserCode();
		}

		public void _Stop()
		{
            // The stop hook runs while the reaction and proxy are still set, so stop code can
            // still use them.
            _StopUserCode();
			// The removal uses a new delegate object, which still matches the attached one by
			// target and method; nulling the proxy first would make this removal throw.
			Reaction058fb02fe3b14865964c13c28b74ac57.ReactionStart -= new System.EventHandler (_OnReaction058fb02fe3b14865964c13c28b74ac57_Proxy.OnEvent);
			_OnReaction058fb02fe3b14865964c13c28b74ac57_Proxy = null;
			_primitive = null;
			Reaction058fb02fe3b14865964c13c28b74ac57 = null;
		}

		#region event handlers
		private void OnReaction058fb02fe3b14865964c13c28b74ac57(object sender, EventArgs e)
		{
			try
			{
// The encoded locator is decoded anew on each start; a decoding error lands in the catch below.
PresentationLocator locator = AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABHMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4xMCDRjdGC0LDQtlsxMCDRjdGC0LDQtl0GBAAAAAsxMCDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADoxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjEwINGN0YLQsNC2BPn///8LU3lzdGVtLkd1aWQLAAAAAl9hAl9iAl9jAl9kAl9lAl9mAl9nAl9oAl9pAl9qAl9rAAAAAAAAAAAAAAAIBwcCAgICAgICAgAAAAAAAAAAAAAAAAAAAAAB+P////n///8AAAAAAAAAAAAAAAAAAAAAAff////5////AAAAAAAAAAAAAAAAAAAAAAYKAAAAFtCt0YLQsNC20LguMTAg0Y3RgtCw0LYLAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
// The behaviour value asks for immediate execution with current values; the window placement
// 200,200 and 800 by 600 is fixed here.
AlgorithmCrossing.FunctionExpression(this.Client, AlgorithmCrossingBehavior.ImmediatlyWithCurrentValues, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new Point(200,200), new Size(800, 600));
			}
			catch (Exception exc)
			{
				// Exceptions are logged with event id 0 at warning level and not rethrown, so one
				// failed start does not stop later ones.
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
		/// Empty stop hook; its try keeps an exception there from skipping the unsubscription that
		/// follows in _Stop.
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
