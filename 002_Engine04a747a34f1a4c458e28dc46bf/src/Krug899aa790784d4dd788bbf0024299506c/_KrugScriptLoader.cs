/*
 * Connects a script to a group element. Loading keeps the module and its client, looks up two
 * named event sources, and subscribes a handler to the reaction's ReactionStart event through an
 * EventProxy. When the event fires, the handler decodes a presentation locator from an embedded
 * Base64 string and passes it to AlgorithmCrossing.FunctionExpression with the Call behavior.
 * _Stop undoes the subscription and clears the looked-up fields, so load must come first.
 */
namespace Krug899aa790784d4dd788bbf0024299506c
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
		Krug.GraphicEngine.Group Client;
		ScriptModule Module;
		/// <summary>
		/// This same proxy must be used in _Stop, because only an equal delegate can be removed
		/// from ReactionStart.
		/// </summary>
		EventProxy _OnReaction9717a4e7021b48f589cda4e67c0f0cf5_Proxy;
		Krug.GraphicEngine.Group _primitive;
		Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction9717a4e7021b48f589cda4e67c0f0cf5;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The cast throws InvalidCastException if the module's client is not a Group.
			Client = (Krug.GraphicEngine.Group)module.Client;
			_OnReaction9717a4e7021b48f589cda4e67c0f0cf5_Proxy = new EventProxy(OnReaction9717a4e7021b48f589cda4e67c0f0cf5);
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Reaction9717a4e7021b48f589cda4e67c0f0cf5 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction9717a4e7021b48f589cda4e67c0f0cf5");
			// A null reaction lookup makes this line throw NullReferenceException, so
			// _StartUserCode would not run.
			Reaction9717a4e7021b48f589cda4e67c0f0cf5.ReactionStart += new EventHandler(_OnReaction9717a4e7021b48f589cda4e67c0f0cf5_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// A new EventHandler built over the same proxy's OnEvent equals the subscribed one, so
			// the removal works. Clearing the proxy field has to wait until after this line.
			Reaction9717a4e7021b48f589cda4e67c0f0cf5.ReactionStart -= new EventHandler(_OnReaction9717a4e7021b48f589cda4e67c0f0cf5_Proxy.OnEvent);
			_OnReaction9717a4e7021b48f589cda4e67c0f0cf5_Proxy = null;
			_primitive = null;
			Reaction9717a4e7021b48f589cda4e67c0f0cf5 = null;
		}

		private void OnReaction9717a4e7021b48f589cda4e67c0f0cf5(object sender, EventArgs e)
		{
			try
			{
				// If the string cannot be converted, the thrown exception bypasses
				// FunctionExpression and lands in the warning log below.
				Krug.ObjectModel.Binding.PresentationLocator locator = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAAAmMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10LlbMV0GBAAAAAExCQUAAAAFBQAAAC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yBgAAAAhQYXRoVHlwZQhIaW50UGF0aA1Qcm9qZWN0SXRlbUlkBlRyZWVJZApUcmVlTm9kZUlkDFJlbGF0aXZlUGF0aAABAwMDAQgLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQCAAAAAQAAAAYGAAAAIzEu0JbQuNC70L7QuSDQtNC+0LwgMTAg0Y3RgtCw0LbQtdC5BPn///8LU3lzdGVtLkd1aWQLAAAAAl9hAl9iAl9jAl9kAl9lAl9mAl9nAl9oAl9pAl9qAl9rAAAAAAAAAAAAAAAIBwcCAgICAgICAgAAAAAAAAAAAAAAAAAAAAAB+P////n///8AAAAAAAAAAAAAAAAAAAAAAff////5////AAAAAAAAAAAAAAAAAAAAAAYKAAAAAAsAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
				// Client and the locator are passed together with constant values: three Guids,
				// the point (200, 200) and the size (800, 600). How these are used is decided
				// inside FunctionExpression.
				Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.Call, new Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
			}
			catch (Exception exception)
			{
				// Each failure is traced as a warning with event id 0 and not rethrown, so the
				// raiser of ReactionStart is shielded from it.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exception)
			{
				// Start-hook exceptions are swallowed here, leaving the load and its subscription
				// intact.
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
				// Stop-hook exceptions are swallowed so that _Stop can still detach the handler
				// and null the fields.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
