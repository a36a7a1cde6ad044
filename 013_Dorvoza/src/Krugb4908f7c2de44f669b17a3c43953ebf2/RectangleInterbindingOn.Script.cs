/*
 * Ties a rectangle's line color and visibility to one bound boolean argument. Loading casts the
 * module client, fetches the bound value by a fixed Guid, resolves two Transformation event
 * sources by name and hooks their OnTransformation events through EventProxy objects. On each
 * event, a handler builds a table pairing false with 0 and true with 1, and asks an engine
 * algorithm for a new property value from the current one and the bound value. It then stores the
 * result on the client. _Stop must follow a completed load, since it dereferences the
 * transformation and proxy fields before clearing them.
 */
using System;

namespace Krugb4908f7c2de44f669b17a3c43953ebf2 {
	/// <summary>
	/// MarshalByRefObject lets a caller in another application domain use this loader by reference
	/// through a proxy.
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
		/// Shared by both handlers and the Value property; null until the load assigns it.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		/// <summary>
		/// With no bound value, the getter falls back to the AsBoolean of a new Boolean
		/// AttributeValue and the setter ignores the assignment.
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
		/// The bound value and the proxies are set before subscribing, so an event raised at once
		/// already has them. Start code runs only after every field is assigned.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			Module = module;
			Client = ((Krug.GraphicEngine.Primitives.Rectangle)module.Client);
			// The argument engine must be an ArgumentEngineWithBoundValues, or this cast throws
			// and no event is hooked.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("14bf79f5-f1df-4862-afdd-fb03236c506d"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = ((Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive"));
			Transformation_LineColor = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor"));
			Transformation_Visibility = ((Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility"));
			// If either event source lookup returned null, the matching subscription throws
			// NullReferenceException, leaving the load part done.
			Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// Stop code runs while the handlers are still attached; only then are the events released.
		/// </summary>
		public void _Stop() {
			_StopUserCode();
			// Removal with a new delegate works because delegates compare equal on the same target
			// and method, here the stored proxy and OnEvent.
			Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Handler for the line color source; computes and assigns a new LineColor each time the
		/// event fires.
		/// </summary>
		void OnOnTransformationLineColor(object sender, System.EventArgs e) {
			try {
					Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
					Krug.Tools.AttributeValue Bool = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool.AsObject = false;
					Krug.Tools.AttributeValue Int32 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32.AsInt32 = 0;
					// Pairs are added in order: false with 0 here, and true with 1 next.
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool, Int32));
					Krug.Tools.AttributeValue Bool_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
					Bool_2.AsObject = true;
					Krug.Tools.AttributeValue Int32_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					Int32_2.AsInt32 = 1;
					InOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Bool_2, Int32_2));
					// The current LineColor, the bound value, the table, the client and a fixed
					// Guid go to FunctionExpressionDiscret. On an exception, the next line is
					// skipped and the color stays as it was.
					System.Drawing.Color NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, InOutValue, Client, new Guid("de3a15c2-b5c9-4a66-b804-936115034118"));
					((Krug.GraphicEngine.Figure)Client).LineColor = NewValue;
			}
			catch (System.Exception ex_) {
				// The exception is traced as a warning with event id 0 and not rethrown.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Same table as the color handler; FunctionExpression returns a VisibilityX from the
		/// current Visibility, which is then assigned.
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
					// Because the assignment follows this call, a throw here leaves Visibility as
					// it was.
					Krug.GraphicEngine.VisibilityX NewValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, _Value, InOutValue, Client, new Guid("f166404f-a431-4eca-85dd-4c98748170fd"));
					((Krug.GraphicEngine.Primitive)Client).Visibility = NewValue;
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Empty start hook inside a catch-all, so added code that throws is logged rather than
		/// failing the load.
		/// </summary>
		void _StartUserCode() {
			try {
			}
			catch (System.Exception ex_) {
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex_);
			}
		}
		/// <summary>
		/// Empty stop hook, called by _Stop before the events are unhooked.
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
