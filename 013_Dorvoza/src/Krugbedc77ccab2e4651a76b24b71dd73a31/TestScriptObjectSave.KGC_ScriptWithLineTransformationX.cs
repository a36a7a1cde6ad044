/*
 * Updates a straight line's line color and visibility from a single boolean module argument
 * whenever the corresponding graphic transformation raises OnTransformation. _KrugScriptLoad
 * caches the module, the line and the bound value, then hooks two event proxies onto the
 * transformations; _Stop, valid only after a load, unhooks them and releases the references. On
 * each event a handler builds a false-to-0, true-to-1 table, asks an engine algorithm for the new
 * value given the current one and the argument, and assigns it. Failures are logged as warnings
 * and leave the property unchanged.
 */
using System;

namespace Krugbedc77ccab2e4651a76b24b71dd73a31
{
	/// <summary>
	/// Instances cross application domain boundaries by reference, as for any MarshalByRefObject.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		Krug.GraphicEngine.Primitives.StrightLine Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Primitives.StrightLine _primitive;
		Krug.GraphicEngine.Transformation Transformation_LineColor;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Guards every access on the bound value: absent a binding, the getter gives a fresh
		/// Boolean AttributeValue's default and the setter does nothing.
		/// </summary>
		public bool Value { get { if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// Because of the cast through object, a mismatched argument engine type surfaces as
			// InvalidCastException at run time, before any subscription.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new Guid("c0ee3b97-681c-4909-a148-bcfe5e60b4be"));
			// Held in fields for the lifetime of the load so that _Stop can remove delegates built
			// over the same proxy instances.
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// An EventHandler over the same target and method equals the subscribed one, so this
			// detaches it; a second _Stop call finds the transformation fields null and throws
			// NullReferenceException.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			// Nulling the proxies has to follow the removals, which dereference them.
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
				// The table holds two pairs, false to 0 then true to 1, and is built anew on every
				// event.
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
				// Inputs are the current LineColor, the bound value, the table and the client;
				// LineColor only changes if this returns normally.
				System.Drawing.Color result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, _collectionLineColor, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("56f650c7-0f7b-46d5-acab-ec81c617679c"));
				Client.LineColor = result;
			}
			catch (System.Exception ex)
			{
                // Traced at Warning level with event id 0, then swallowed so it does not reach the
                // event's raiser.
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
				// Same approach as the color handler, yielding a VisibilityX that replaces
				// Visibility on success.
				Krug.GraphicEngine.VisibilityX result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionVisibility, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("3bb78b9e-013f-422f-b063-b255eb94e93e"));
				Client.Visibility = result;
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Invoked at the end of loading with both events subscribed; its exceptions are logged and
		/// do not abort the load.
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
		/// Invoked before unsubscribing, so handlers can still fire while it runs.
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
