/*
 * Binds a boolean module argument to an ellipse's line color and visibility, recomputing the
 * matching property whenever either of two graphic transformations fires. _KrugScriptLoad must run
 * first: it caches the module, the client and the bound value, then subscribes two event proxies
 * to the transformations' OnTransformation events. Each handler builds a lookup table mapping
 * false to 0 and true to 1 and passes it, with the current property value, to an engine algorithm,
 * then writes back the result. _Stop removes both subscriptions and clears the cached references.
 */
using System;

namespace Krug24f176cc500c4109b8744e70aa5772f2
{
	/// <summary>
	/// As a MarshalByRefObject, callers in another application domain reach this instance through a
	/// proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		Krug.GraphicEngine.Primitives.Ellipse Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Primitives.Ellipse _primitive;
		Krug.GraphicEngine.Transformation Transformation_LineColor;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// With no bound value the getter returns the Boolean default of a fresh AttributeValue and
		/// the setter discards the write, so setting Value before loading or without a binding has
		/// no effect.
		/// </summary>
		public bool Value { get { if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Ellipse)module.Client;
			// The cast through object is checked at run time; an argument engine of another type
			// throws InvalidCastException and aborts the load before anything is subscribed.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new Guid("d9b26edf-4dd2-4f51-bf13-fd8689657ff0"));
			// The proxies are kept in fields so _Stop can rebuild equal delegates over the same
			// instances and remove them.
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Krug.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// A new EventHandler over the same proxy's OnEvent equals the one added during load,
			// so this removes it; calling _Stop before loading or a second time throws
			// NullReferenceException because the transformation fields are null.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			// Cleared only after unsubscribing, since the removals above dereference the proxies.
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationLineColor(object sender, System.EventArgs e)
		{
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _collectionLineColor = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
				// Takes the current line color, the bound value, the two-entry table and the
				// client; LineColor is assigned only after the call returns, so a thrown exception
				// leaves it unchanged.
				System.Drawing.Color result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, _collectionLineColor, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("9575efae-26b0-47ec-a128-603426f13070"));
				Client.LineColor = result;
			}
			catch (System.Exception ex)
			{
                // The exception is traced as a warning with event id 0 and swallowed instead of
                // propagating to whatever raised the event.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		private void OnOnTransformationVisibility(object sender, System.EventArgs e)
		{
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _collectionVisibility = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				_collectionVisibility.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
				_collectionVisibility.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
				// Same steps as the line color handler, producing a VisibilityX that replaces
				// Visibility only when the call succeeds.
				Krug.GraphicEngine.VisibilityX result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionVisibility, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("7da944cf-faa2-41a8-b9e7-4137aec73bae"));
				Client.Visibility = result;
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Called last in _KrugScriptLoad, after both subscriptions; exceptions inside are traced
		/// as warnings rather than failing the load.
		/// </summary>
		void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Called first in _Stop, so both handlers are still attached while it runs.
		/// </summary>
		void _StopUserCode()
		{
			try
			{
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
