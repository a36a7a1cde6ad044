/*
 * Keeps a polyline's line color and visibility driven by one bound boolean argument. Loading casts
 * the module client to Polyline, fetches the bound value by a fixed Guid, resolves two
 * Transformation sources by name and subscribes their OnTransformation events through EventProxy
 * objects. Each handler builds a table of false with 0 and true with 1, and passes it with the
 * current property value and the bound value to an engine algorithm. The result is written back to
 * the client. _Stop relies on a completed load, because it unhooks through the stored
 * transformation and proxy fields before nulling them.
 */
using System;

namespace Krugc06a28fb727d4919a8d7d4113acbdb8c {
	/// <summary>
	/// The MarshalByRefObject base lets a host across an application domain boundary call this
	/// object through a proxy.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject {
		Krug.GraphicEngine.Primitives.Polyline Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Primitives.Polyline _primitive;
		Krug.GraphicEngine.Transformation Transformation_LineColor;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Bound boolean argument used by both handlers and Value; null before the load runs.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		/// <summary>
		/// When no bound value exists, reads return the AsBoolean of a fresh Boolean AttributeValue
		/// and writes are dropped.
		/// </summary>
		public bool Value {
			get {
				if (_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set {
				if (_Value != null)
					_Value.SetValue(new Krug.Tools.AttributeValue( value));
			}
		}
		/// <summary>
		/// Subscriptions come after _Value and both proxies are assigned, so early events see them.
		/// The start hook runs last.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			Module = module;
			// module.Client must be a Polyline, or InvalidCastException ends the load before any
			// event is hooked.
			Client = ((Krug.GraphicEngine.Primitives.Polyline)module.Client);
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a3104b91-c7cf-4c59-af70-64a4ff885242"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = ((Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive"));
			Transformation_LineColor = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor"));
			Transformation_Visibility = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility"));
			// A null result from either GetEventSourceInstance call makes its subscription throw
			// NullReferenceException.
			Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// The stop hook runs before unhooking, while handlers and fields are still live.
		/// </summary>
		public void _Stop() {
			_StopUserCode();
			// Unsubscribing with a freshly built delegate works because delegate equality checks
			// the target, the same proxy, and the method OnEvent.
			Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Fires on each OnTransformation of the line color source and sets a LineColor computed
		/// from the current color and the bound value.
		/// </summary>
		void OnOnTransformationLineColor(object sender, System.EventArgs e) {
			try {
					Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
					Krug.Tools.AttributeValue Bool = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool.AsObject = false;
					Krug.Tools.AttributeValue Int32 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32.AsInt32 = 0;
					// First entry pairs false with 0; the next pairs true with 1. A new table is
					// built per event.
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool, Int32));
					Krug.Tools.AttributeValue Bool_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool_2.AsObject = true;
					Krug.Tools.AttributeValue Int32_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32_2.AsInt32 = 1;
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool_2, Int32_2));
					// FunctionExpressionDiscret receives the current LineColor, the bound value,
					// the table, the client and a fixed Guid. If it throws, the assignment below
					// never runs.
					System.Drawing.Color NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, InOutValue, Client, new Guid("a2a1aadf-2e3f-476c-b847-351cda419f15"));
					((Krug.GraphicEngine.Figure)Client).LineColor = NewValue;
			}
			catch (System.Exception ex_) {
				// Logged as a warning with event id 0; the handler returns without rethrowing.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Uses the same two-pair table; FunctionExpression yields a VisibilityX from the current
		/// Visibility for assignment.
		/// </summary>
		void OnOnTransformationVisibility(object sender, System.EventArgs e) {
			try {
					Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
					Krug.Tools.AttributeValue Bool = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool.AsObject = false;
					Krug.Tools.AttributeValue Int32 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32.AsInt32 = 0;
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool, Int32));
					Krug.Tools.AttributeValue Bool_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool_2.AsObject = true;
					Krug.Tools.AttributeValue Int32_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32_2.AsInt32 = 1;
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool_2, Int32_2));
					// A throw here skips the assignment, so Visibility keeps its prior value.
					Krug.GraphicEngine.VisibilityX NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, _Value, InOutValue, Client, new Guid("cca10268-1516-4692-a898-7d7a8dc4fe10"));
					((Krug.GraphicEngine.Primitive)Client).Visibility = NewValue;
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Empty start hook wrapped in a catch-all; exceptions from code added here are traced, not
		/// rethrown.
		/// </summary>
		void _StartUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Empty stop hook, reached from _Stop before the events are released.
		/// </summary>
		void _StopUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
	}
}
