/*
 * Links one boolean module argument to a rectangle's line color and visibility, recomputing each
 * when its graphic transformation raises OnTransformation. The load step stores the module, the
 * rectangle client and the bound value, wraps both handlers in event proxies and subscribes them,
 * and runs only once each lookup and cast has succeeded. Each handler maps the argument through a
 * two-entry table, false to 0 and true to 1, with an engine algorithm, then assigns the outcome.
 * _Stop, which assumes a completed load, unsubscribes and clears the cached objects.
 */
using System;

namespace Krugde8fac88821645f58e9b2d69aac32fd2
{
	/// <summary>
	/// Being a MarshalByRefObject, the loader is reached from another application domain through a
	/// proxy, not copied.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		Krug.GraphicEngine.Primitives.Rectangle Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Primitives.Rectangle _primitive;
		Krug.GraphicEngine.Transformation Transformation_LineColor;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Null-checks the bound value: without one, the getter reports the default of a new
		/// Boolean AttributeValue and the setter leaves everything untouched.
		/// </summary>
		public bool Value { get { if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// A wrong argument engine type fails this run-time cast with InvalidCastException,
			// before anything is subscribed.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new Guid("0b83353f-f8a5-49e0-b2f5-041038d42309"));
			// The proxies stay referenced in fields until _Stop, which needs the same instances to
			// build matching delegates for removal.
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Matching target and method make this new delegate equal to the one added at load, so
			// it is removed; with no prior load the transformation field is null and this throws
			// NullReferenceException.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			// Placed after the removals, since those read the proxy fields.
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
				// The algorithm gets the current LineColor, the bound value, the table and the
				// client; the result replaces LineColor only when no exception is thrown.
				System.Drawing.Color result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, _collectionLineColor, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("a1185e66-718c-47a9-9d35-6db9aba069f4"));
				Client.LineColor = result;
			}
			catch (System.Exception ex)
			{
                // Logged as a warning with event id 0 and not rethrown, so the rectangle keeps its
                // previous line color.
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
				// Follows the color handler's steps, returning the VisibilityX that becomes
				// Visibility if nothing throws.
				Krug.GraphicEngine.VisibilityX result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionVisibility, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("970928aa-4e01-4e6b-be22-fe96baf0147d"));
				Client.Visibility = result;
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Last step of loading, reached after both subscriptions; exceptions here are logged and
		/// the load still completes.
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
		/// First step of _Stop, while both handlers are still subscribed; a logged exception here
		/// does not skip the unsubscriptions.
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
