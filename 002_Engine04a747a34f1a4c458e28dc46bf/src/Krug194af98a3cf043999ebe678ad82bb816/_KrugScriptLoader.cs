/*
 * Wires a named reaction inside a graphic group so that each start of that reaction sends a fixed
 * presentation locator, the group and a fixed position and size to
 * AlgorithmCrossing.FunctionExpression. The host calls _KrugScriptLoad first, which caches the
 * module and client, resolves the reaction and _primitive by name, subscribes through an
 * EventProxy and then runs the start hook. _Stop runs the stop hook, then detaches the same proxy
 * and clears the fields, so it must follow a successful load.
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


namespace Krug194af98a3cf043999ebe678ad82bb816
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets the host use this loader by reference across an
	/// application domain boundary.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Group Client;
        private ScriptModule Module;
        private EventProxy _OnReaction40e267526dc54c79888f5d2c3a3808db_Proxy;
        private Group _primitive;
        private Reaction Reaction40e267526dc54c79888f5d2c3a3808db;

		/// <summary>
		/// Fields are filled and the handler is subscribed before _StartUserCode, so start code can
		/// rely on them. The casts throw InvalidCastException if a source has another type, and a
		/// null reaction makes the subscription throw NullReferenceException; neither is caught
		/// here.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
            Client = (Group)module.Client;
            // The proxy is kept in a field because _Stop must unsubscribe a delegate on this same
            // instance; a delegate on a new proxy would not match and would leave the handler
            // attached.
            _OnReaction40e267526dc54c79888f5d2c3a3808db_Proxy = new EventProxy(new EventHandler(OnReaction40e267526dc54c79888f5d2c3a3808db));
			_primitive = (Group)Module.Client.GetEventSourceInstance ("_primitive");
			Reaction40e267526dc54c79888f5d2c3a3808db = (Reaction)Module.Client.GetEventSourceInstance ("Reaction40e267526dc54c79888f5d2c3a3808db");
			Reaction40e267526dc54c79888f5d2c3a3808db.ReactionStart += new System.EventHandler (_OnReaction40e267526dc54c79888f5d2c3a3808db_Proxy.OnEvent);
		
			_StartUserCode();
		}

		public void _Stop()
		{
            _StopUserCode();
			// A freshly built delegate still removes the earlier one because delegates compare by
			// target and method, so this must run before the proxy field is nulled below.
			Reaction40e267526dc54c79888f5d2c3a3808db.ReactionStart -= new System.EventHandler (_OnReaction40e267526dc54c79888f5d2c3a3808db_Proxy.OnEvent);
			_OnReaction40e267526dc54c79888f5d2c3a3808db_Proxy = null;
			_primitive = null;
			Reaction40e267526dc54c79888f5d2c3a3808db = null;
		}

		#region event handlers
		/// <summary>
		/// Runs on each ReactionStart forwarded by the proxy.
		/// </summary>
		private void OnReaction40e267526dc54c79888f5d2c3a3808db(object sender, EventArgs e)
		{
			try
			{
// The locator is rebuilt from its encoded string on every start, so nothing is cached between
// calls.
PresentationLocator locator = AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABGMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC45INGN0YLQsNC2WzkgINGN0YLQsNC2XQYEAAAACzkgINGN0YLQsNC2CQUAAAAFBQAAAC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yBgAAAAhQYXRoVHlwZQhIaW50UGF0aA1Qcm9qZWN0SXRlbUlkBlRyZWVJZApUcmVlTm9kZUlkDFJlbGF0aXZlUGF0aAABAwMDAQgLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQCAAAAAQAAAAYGAAAAOTEu0JbQuNC70L7QuSDQtNC+0LwgMTAg0Y3RgtCw0LbQtdC5LtCt0YLQsNC20LguOSDRjdGC0LDQtgT5////C1N5c3RlbS5HdWlkCwAAAAJfYQJfYgJfYwJfZAJfZQJfZgJfZwJfaAJfaQJfagJfawAAAAAAAAAAAAAACAcHAgICAgICAgIAAAAAAAAAAAAAAAAAAAAAAfj////5////AAAAAAAAAAAAAAAAAAAAAAH3////+f///wAAAAAAAAAAAAAAAAAAAAAGCgAAABXQrdGC0LDQttC4Ljkg0Y3RgtCw0LYLAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
AlgorithmCrossing.FunctionExpression(this.Client, AlgorithmCrossingBehavior.ImmediatlyWithCurrentValues, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new Point(200,200), new Size(800, 600));
			}
			catch (Exception exc)
			{
				// A failure in decoding or in the call is logged as a warning with event id 0 and
				// swallowed, so it never reaches the code that raised the reaction.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
		#endregion

		/// <summary>
		/// Runs once at the end of load; exceptions from code placed in the try are logged as
		/// warnings instead of aborting the load.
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
