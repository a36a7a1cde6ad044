/*
 * Keeps a rectangle's line color and visibility in step with one boolean argument bound through
 * the script module. _KrugScriptLoad takes the module's client and fetches the bound value by a
 * fixed Guid. It then looks up two Transformation event sources and hooks each OnTransformation
 * event, through an EventProxy, to a handler. Each handler builds a two-entry table, passes it
 * with the current property and the bound value to an engine algorithm, and writes the result back
 * to the client. _Stop expects a completed load: it runs the stop hook, unhooks both events and
 * clears the proxy, primitive and transformation fields.
 */
using System;

namespace Krug583e2fc66d974b70b17e402a09413310 {
	/// <summary>
	/// Deriving from MarshalByRefObject lets a host in another application domain call the loader
	/// through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject {
		Krug.GraphicEngine.Primitives.Rectangle Client;
		Krug.Tools.Scripting.ScriptModule Module;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Primitives.Rectangle _primitive;
		Krug.GraphicEngine.Transformation Transformation_LineColor;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Bound boolean argument read by both handlers and by Value; it is null before
		/// _KrugScriptLoad runs.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		/// <summary>
		/// Reads and writes go through the bound value. With no bound value, the getter returns the
		/// AsBoolean of a fresh Boolean AttributeValue and the setter does nothing.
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
		/// Order matters here: the bound value and both proxies exist before the events are hooked,
		/// so a transformation raised right after subscription finds them. User start code runs
		/// last, with every field set.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			Module = module;
			// module.Client must be a Rectangle, or the cast throws InvalidCastException before
			// anything is hooked.
			Client = ((Krug.GraphicEngine.Primitives.Rectangle)module.Client);
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a056333c-d3d5-400a-8743-0121e557ee29"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = ((Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive"));
			Transformation_LineColor = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor"));
			Transformation_Visibility = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility"));
			// A null event source for either name makes its subscription line throw
			// NullReferenceException. A missing visibility source therefore leaves the line color
			// handler already hooked.
			Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// User stop code runs first, while both handlers are still hooked and the fields still
		/// set.
		/// </summary>
		public void _Stop() {
			_StopUserCode();
			// A new delegate still unsubscribes, because delegate equality compares target and
			// method, here the same proxy instance and OnEvent.
			Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Runs on each OnTransformation of the line color source and assigns a color derived from
		/// the current LineColor and the bound value.
		/// </summary>
		void OnOnTransformationLineColor(object sender, System.EventArgs e) {
			try {
					Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
					Krug.Tools.AttributeValue Bool = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool.AsObject = false;
					Krug.Tools.AttributeValue Int32 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32.AsInt32 = 0;
					// The first pair holds false and 0, and the second holds true and 1. The table
					// is rebuilt on every event.
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool, Int32));
					Krug.Tools.AttributeValue Bool_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool_2.AsObject = true;
					Krug.Tools.AttributeValue Int32_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32_2.AsInt32 = 1;
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool_2, Int32_2));
					// FunctionExpressionDiscret gets the current color, the bound value, the
					// table, the client and a fixed Guid. If it throws, the assignment below is
					// skipped and LineColor keeps its old value.
					System.Drawing.Color NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, InOutValue, Client, new Guid("8448d252-d311-4d58-9dec-0dcaeceff956"));
					((Krug.GraphicEngine.Figure)Client).LineColor = NewValue;
			}
			catch (System.Exception ex_) {
				// Logs the exception as a warning with event id 0 and does not rethrow it to the
				// raiser.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Uses the same false/0, true/1 table, but computes a VisibilityX with FunctionExpression
		/// from the current Visibility and assigns it to Visibility.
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
					// The assignment comes after this call, so a failure here leaves Visibility
					// unchanged.
					Krug.GraphicEngine.VisibilityX NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, _Value, InOutValue, Client, new Guid("96f96767-e98a-4eed-a5b7-52f82c064527"));
					((Krug.GraphicEngine.Primitive)Client).Visibility = NewValue;
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Empty hook inside a catch-all; any code added here has its exceptions logged as warnings
		/// instead of aborting the load.
		/// </summary>
		void _StartUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Counterpart of the start hook; _Stop calls it before the events are unhooked.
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
