/*
 * Connects a script to a group element. On load it records the module and client, fetches two
 * named event sources, and routes the reaction's ReactionStart event to a handler through an
 * EventProxy. The handler builds a presentation locator from an embedded Base64 string and calls
 * AlgorithmCrossing.FunctionExpression in Call mode. _Stop removes the handler and resets the
 * fetched fields, so it relies on a prior load.
 */
namespace Krug73cd801f3d9541229f6a4b4e9417cc5b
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
		/// _Stop has to reuse this exact proxy, so that its removed delegate matches the one
		/// subscribed at load.
		/// </summary>
		EventProxy _OnReactiona8e33fca8373437989cb7ce6617fc782_Proxy;
		Krug.GraphicEngine.Group _primitive;
		Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactiona8e33fca8373437989cb7ce6617fc782;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// InvalidCastException is thrown here if the module's client is not a Group.
			Client = (Krug.GraphicEngine.Group)module.Client;
			_OnReactiona8e33fca8373437989cb7ce6617fc782_Proxy = new EventProxy(OnReactiona8e33fca8373437989cb7ce6617fc782);
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Reactiona8e33fca8373437989cb7ce6617fc782 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactiona8e33fca8373437989cb7ce6617fc782");
			// If no reaction came back from the lookup, this line throws NullReferenceException
			// before _StartUserCode runs.
			Reactiona8e33fca8373437989cb7ce6617fc782.ReactionStart += new EventHandler(_OnReactiona8e33fca8373437989cb7ce6617fc782_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Delegates over the same proxy's OnEvent compare equal, so this removes the load-time
			// subscription. The line must run before the proxy field is set to null.
			Reactiona8e33fca8373437989cb7ce6617fc782.ReactionStart -= new EventHandler(_OnReactiona8e33fca8373437989cb7ce6617fc782_Proxy.OnEvent);
			_OnReactiona8e33fca8373437989cb7ce6617fc782_Proxy = null;
			_primitive = null;
			Reactiona8e33fca8373437989cb7ce6617fc782 = null;
		}

		private void OnReactiona8e33fca8373437989cb7ce6617fc782(object sender, EventArgs e)
		{
			try
			{
				// Should the string fail to convert, control jumps to the catch, and
				// FunctionExpression is not called for this event.
				Krug.ObjectModel.Binding.PresentationLocator locator = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC41INGN0YLQsNC2WzUg0Y3RgtCw0LZdBgQAAAAKNSDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjUg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC41INGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
				// The three Guids, the point (200, 200) and the size (800, 600) are literal
				// constants, passed together with Client and the locator. Their meaning is decided
				// inside FunctionExpression.
				Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.Call, new Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), locator, new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
			}
			catch (Exception exception)
			{
				// Exceptions are logged as warnings with event id 0 and swallowed, so they never
				// reach the source of ReactionStart.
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
				// User start errors are logged and not rethrown, so _KrugScriptLoad finishes with
				// the handler still attached.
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
				// Catching here means _Stop continues to the unsubscribe step even if the user
				// stop code throws.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
			}
		}
	}
}
