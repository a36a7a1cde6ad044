/*
 * Scripts an RtfText client by binding two of its event sources to handlers and exposing a bound
 * float argument as `Value`. Loading runs in this order: fetch the bound value, create the event
 * proxies, resolve the Reaction and Transformation sources, subscribe, then run the start hook.
 * Stopping runs the stop hook, unsubscribes through the same proxy instances, then clears the
 * references. The reaction handler runs an input-field algorithm on the client. The transformation
 * handler rewrites the client's text through a string-transform algorithm that takes `_Value`.
 * Every handler logs exceptions as warnings instead of throwing.
 */
using Krug.Tools.Logging;
using System;
using System.Linq;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Scripting.Arguments;

namespace Zenlero
{
    public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
    {
        #region Поля

		RtfText Client;
        ScriptModule Module;
		EventProxy _OnReaction7c645cf412fd43e4aa8d3c9e60083ab4_Proxy;
		EventProxy _OnOnTransformationText_Proxy;
		RtfText _primitive;
		Reaction Reaction7c645cf412fd43e4aa8d3c9e60083ab4;
		Transformation Transformation_Text;
		BoundValue _Value;
		public float Value
		{
			// When no bound value exists, the getter returns the Single reading of a new
			// Single-typed AttributeValue instead of failing.
			get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value.GetValue().AsSingle; }
			// When nothing is bound, the setter discards the assignment.
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}

        #endregion

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;
			// The cast throws if the module's argument engine is not an
			// ArgumentEngineWithBoundValues.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f1758615-3952-4c44-a198-825316277657"));
			// The proxies are kept in fields so that `_Stop` can detach the same `OnEvent`
			// handlers it attached here.
			_OnReaction7c645cf412fd43e4aa8d3c9e60083ab4_Proxy = new EventProxy(OnReaction7c645cf412fd43e4aa8d3c9e60083ab4);
			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Reaction7c645cf412fd43e4aa8d3c9e60083ab4 = (Reaction)Module.Client.GetEventSourceInstance("Reaction7c645cf412fd43e4aa8d3c9e60083ab4");
			Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			// If either event source is missing, the lookup returns null and this subscription
			// throws, which aborts the load.
			Reaction7c645cf412fd43e4aa8d3c9e60083ab4.ReactionStart += _OnReaction7c645cf412fd43e4aa8d3c9e60083ab4_Proxy.OnEvent;
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();

			// Handlers are detached before the fields are nulled, because the nulled fields could
			// no longer reach these events.
			Reaction7c645cf412fd43e4aa8d3c9e60083ab4.ReactionStart -= _OnReaction7c645cf412fd43e4aa8d3c9e60083ab4_Proxy.OnEvent;
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
			_OnReaction7c645cf412fd43e4aa8d3c9e60083ab4_Proxy = null;
			_OnOnTransformationText_Proxy = null;
			_primitive = null;
			Reaction7c645cf412fd43e4aa8d3c9e60083ab4 = null;
			Transformation_Text = null;
        }

		private void OnReaction7c645cf412fd43e4aa8d3c9e60083ab4(object sender, System.EventArgs e)
		{
			try
			{
				Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("4df4c72b-e218-4328-b57c-3c46cdc7aaa1"));
			}
			catch (Exception exception)
			{
				global::Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, (int) 0, (object) exception);
			}
		}

		private void OnOnTransformationText(object sender, System.EventArgs e)
		{
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection x = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// The transform takes the current text, the bound value and a new, empty pair
				// collection, and its result replaces the text below.
				var dest_2 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Value, x, Client, new Guid("ef8f6447-e47a-4297-b79a-fbac16f0ecc2"));
				Client.Text = dest_2 .ToString();
			}
			catch (Exception exception)
			{
				// A failure here, including a null result, is logged, and the text stays
				// unchanged.
				global::Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, (int) 0, (object) exception);
			}
		}

        private void _StartUserCode()
        {
            try
            {
            }
            catch(Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {

            }
            catch (Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
