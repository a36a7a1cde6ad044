/*
 * Connects a script to a group element. Loading keeps the module and its client, resolves two
 * named event sources, and attaches a handler to the reaction's ReactionStart event by way of an
 * EventProxy. On each event the handler turns an embedded Base64 string into a presentation
 * locator and hands it to AlgorithmCrossing.FunctionExpression with the Call behavior. _Stop
 * detaches that handler and clears the resolved references.
 */
namespace Krug718ab661359543a4a5a3de884a491fa1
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
		/// The same proxy instance must be used in _Stop, or the delegate removed there would not
		/// equal the one added at load.
		/// </summary>
		EventProxy _OnReaction7ae43c78235d46f6b99ce7be0950762b_Proxy;
		Krug.GraphicEngine.Group _primitive;
		Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction7ae43c78235d46f6b99ce7be0950762b;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// This cast throws InvalidCastException when the module's client is not a Group.
			Client = (Krug.GraphicEngine.Group)module.Client;
			_OnReaction7ae43c78235d46f6b99ce7be0950762b_Proxy = new EventProxy(OnReaction7ae43c78235d46f6b99ce7be0950762b);
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Reaction7ae43c78235d46f6b99ce7be0950762b = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction7ae43c78235d46f6b99ce7be0950762b");
			// A null result from the reaction lookup makes this line throw NullReferenceException,
			// which also skips _StartUserCode.
			Reaction7ae43c78235d46f6b99ce7be0950762b.ReactionStart += new EventHandler(_OnReaction7ae43c78235d46f6b99ce7be0950762b_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// This delegate wraps the same proxy's OnEvent, so it equals the subscribed one and
			// the removal takes effect. The proxy field may only be cleared after this line.
			Reaction7ae43c78235d46f6b99ce7be0950762b.ReactionStart -= new EventHandler(_OnReaction7ae43c78235d46f6b99ce7be0950762b_Proxy.OnEvent);
			_OnReaction7ae43c78235d46f6b99ce7be0950762b_Proxy = null;
			_primitive = null;
			Reaction7ae43c78235d46f6b99ce7be0950762b = null;
		}

		private void OnReaction7ae43c78235d46f6b99ce7be0950762b(object sender, EventArgs e)
		{
			try
			{
				// A failed conversion throws before FunctionExpression is reached, so nothing is
				// called and the warning log below records the error.
				Krug.ObjectModel.Binding.PresentationLocator locator = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC42INGN0YLQsNC2WzYg0Y3RgtCw0LZdBgQAAAAKNiDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjYg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC42INGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
				// Only Client and the locator vary at run time. The three Guids, the point (200,
				// 200) and the size (800, 600) are constants whose effect is decided inside
				// FunctionExpression.
				Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.Call, new Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
			}
			catch (Exception exception)
			{
				// The exception is traced as a warning with event id 0 and not rethrown, so the
				// code raising ReactionStart is unaffected.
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
				// Errors in the user start code stop here, so loading completes with the
				// subscription already in place.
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
				// Because this catch swallows user stop errors, _Stop still removes the
				// subscription and clears its fields.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
