/*
 * Connects a script to a group element. Loading stores the module and its client, looks up two
 * named event sources, and subscribes a handler to the reaction's ReactionStart event through an
 * EventProxy. Each time that event fires, the handler decodes a presentation locator from an
 * embedded Base64 string and calls AlgorithmCrossing.FunctionExpression in Call mode. _Stop
 * reverses the subscription and clears the looked-up fields.
 */
namespace Krug5e680b9443c34cc99ddacce9e130b72a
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
		/// _Stop must reuse this same proxy so that the delegate it removes equals the one added at
		/// load.
		/// </summary>
		EventProxy _OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762_Proxy;
		Krug.GraphicEngine.Group _primitive;
		Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction2d4fdf30aa3b4d68aaae63b8aefd1762;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The explicit cast throws InvalidCastException if the module's client is not a Group.
			Client = (Krug.GraphicEngine.Group)module.Client;
			_OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762_Proxy = new EventProxy(OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762);
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Reaction2d4fdf30aa3b4d68aaae63b8aefd1762 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction2d4fdf30aa3b4d68aaae63b8aefd1762");
			// If the reaction lookup returned null, this line throws NullReferenceException and
			// _StartUserCode does not run.
			Reaction2d4fdf30aa3b4d68aaae63b8aefd1762.ReactionStart += new EventHandler(_OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// A new EventHandler over the same proxy's OnEvent compares equal to the one added at
			// load, so the removal matches. It must come before the proxy field is cleared.
			Reaction2d4fdf30aa3b4d68aaae63b8aefd1762.ReactionStart -= new EventHandler(_OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762_Proxy.OnEvent);
			_OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762_Proxy = null;
			_primitive = null;
			Reaction2d4fdf30aa3b4d68aaae63b8aefd1762 = null;
		}

		private void OnReaction2d4fdf30aa3b4d68aaae63b8aefd1762(object sender, EventArgs e)
		{
			try
			{
				// If the conversion fails, the exception skips the FunctionExpression call and
				// goes to the warning log below.
				Krug.ObjectModel.Binding.PresentationLocator locator = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC40INGN0YLQsNC2WzQg0Y3RgtCw0LZdBgQAAAAKNCDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjQg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC40INGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
				// Apart from the script's Client and the locator, every argument is fixed: the
				// three Guids, the point (200, 200) and the size (800, 600). What they select is
				// decided inside FunctionExpression.
				Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.Call, new Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
			}
			catch (Exception exception)
			{
				// Failures are traced as warnings with event id 0 and are not rethrown, so
				// whatever raises ReactionStart never sees them.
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
				// Exceptions from the user start code are logged here and swallowed, so
				// _KrugScriptLoad still returns normally with the handler attached.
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
				// Swallowing the exception here lets _Stop go on to unsubscribe even when the user
				// stop code fails.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
