/*
 * Drives a straight line's line color and visibility from one boolean module argument, recomputing
 * each property when its graphic transformation raises OnTransformation. Loading caches the
 * module, the line client and the bound value found by its Guid, wraps both handlers in event
 * proxies and subscribes them; _Stop must follow a successful load and undoes this in reverse.
 * Each handler rebuilds a table pairing false with 0 and true with 1, lets an engine algorithm
 * compute the new value from the current one and the argument, and assigns the result.
 */
using System;

namespace Krug4c2710f1d81c4fe98ba81e44fc1ac991
{
	/// <summary>
	/// Deriving from MarshalByRefObject means a caller across an application domain boundary works
	/// with a proxy to this object, not a copy.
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
		/// When no bound value was found, reads yield the Boolean default of a new AttributeValue
		/// and writes are silently ignored.
		/// </summary>
		public bool Value { get { if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
		Krug.Tools.Binding.BoundValue _Value;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// A run-time cast: if the argument engine is not the bound-value kind,
			// InvalidCastException ends the load with no handler subscribed.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new Guid("bfdf86ce-d298-47be-8865-6dafce60445d"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// Subscriptions come after every lookup and cast, so a failure above leaves no handler
			// attached.
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Delegates over the same proxy instance and method compare equal, so this removes the
			// handler added during load; without a prior load the null transformation field throws
			// NullReferenceException.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			// Must stay after the removals, which read these proxy fields.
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
				// First table entry: input false yields output 0; the next entry maps true to 1,
				// and both are rebuilt on each event.
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
				_collectionLineColor.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
				// The new color is computed from the current LineColor, the bound value, the table
				// and the client, and is stored only if no exception occurs.
				System.Drawing.Color result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, _collectionLineColor, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("4b9addd3-3ce6-4fd1-95b0-0a8499eeea04"));
				Client.LineColor = result;
			}
			catch (System.Exception ex)
			{
                // Swallowed after being traced as a warning with event id 0, leaving LineColor as
                // it was.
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
				// Mirrors the color handler with the same table, producing the VisibilityX
				// assigned to Visibility on success.
				Krug.GraphicEngine.VisibilityX result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionVisibility, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("d7ab9bdc-37d3-4bf8-86aa-be4fd975f1d1"));
				Client.Visibility = result;
			}
			catch (System.Exception ex)
			{
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Runs after both subscriptions are made; anything thrown inside is logged as a warning
		/// and the load still completes.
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
		/// Runs before the unsubscriptions, and a logged exception here does not stop them.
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
