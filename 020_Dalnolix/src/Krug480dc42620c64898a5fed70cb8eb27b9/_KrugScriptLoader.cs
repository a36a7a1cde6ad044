/*
 * Drives a polygon's fill brush and line color from one byte-valued bound argument.
 * _KrugScriptLoad takes the polygon from the module, looks up the bound value by a fixed GUID,
 * resolves two Transformation event sources by name and subscribes a proxy to each one's
 * OnTransformation event. When either event fires, its handler builds a three-entry lookup table
 * and passes the current FillBrush or LineColor, the bound value and the table to a discrete
 * transform, then writes the result back to the polygon. _Stop reverses the subscriptions and must
 * follow a successful load, because it dereferences the fields that load sets.
 */
namespace Krug480dc42620c64898a5fed70cb8eb27b9
{
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
			/// <summary>
			/// Primitive whose FillBrush and LineColor the handlers read and overwrite; the cast
			/// from module.Client throws InvalidCastException at load if the client is not a
			/// Polygon.
			/// </summary>
			private Krug.GraphicEngine.Primitives.Polygon Client;
			private Krug.Tools.Scripting.ScriptModule Module; 
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
			private Krug.GraphicEngine.Primitives.Polygon _primitive;
			private Krug.GraphicEngine.Transformation Transformation_FillBrush;
			private Krug.GraphicEngine.Transformation Transformation_LineColor;
			/// <summary>
			/// Bound argument shared by the Value property and both handlers; it stays null until
			/// _KrugScriptLoad runs and is handed to each transform as its input.
			/// </summary>
			private Krug.Tools.Binding.BoundValue _Value;
		
		public byte Value
		{
			get
			{
				// Before load, or if the lookup returned null, the getter falls back to the AsByte
				// of a fresh Byte-typed AttributeValue instead of touching the binding.
				if(_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte;
				else
					return _Value.GetValue().AsByte;
			}
			set
			{
				// Writes are dropped without error while no binding exists, so setting Value
				// before load has no lasting effect.
				if(_Value!=null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
			// The GUID selects which bound argument drives both transforms; the direct cast throws
			// InvalidCastException if the module's argument engine does not support bound values.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("5c7c776b-e3c2-4f04-87a2-a275b96dbf79"));
			
			// Each proxy is kept in a field so that _Stop can detach exactly the OnEvent delegate
			// attached here.
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
// Event sources are found by name; if a lookup returns null, the cast yields null and the
// subscription below throws NullReferenceException, leaving load half done.
Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
 // User start code runs last, once both subscriptions are in place.
 _StartUserCode(); 
		}
		
		public void _Stop()
		{
			// User stop code runs first, while the fields and subscriptions are still live.
			_StopUserCode();
			// Removal must come before the proxies are nulled, since each removal reads its
			// proxy's OnEvent; a second call to _Stop, or one made before load, throws
			// NullReferenceException here.
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
Transformation_FillBrush = null;
Transformation_LineColor = null;
		} 
		
	private void OnOnTransformationFillBrush(object sender, System.EventArgs e) 
{
 try {
    // A new table is built on every event, so nothing carries over between calls.
    Krug.GraphicEngine.Algorithms.InOutValuePairCollection pair = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			{
				// Three pairs map inputs 0, 1 and 2, stored as boxed Object values, to Int32
				// outputs 0, 1 and 2.
				Krug.Tools.AttributeValue a0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a0.AsObject = 0;
				Krug.Tools.AttributeValue a1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a1.AsInt32 = 0;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a0, a1));
				
				Krug.Tools.AttributeValue a2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a2.AsObject = 1;
				Krug.Tools.AttributeValue a3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a3.AsInt32 = 1;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a2, a3));
				
				Krug.Tools.AttributeValue a4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a4.AsObject = 2;
				Krug.Tools.AttributeValue a5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a5.AsInt32 = 2;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a4, a5));
				
			}
  // The current FillBrush, the bound value, the table, the polygon and a fixed GUID go to the
  // discrete brush transform, and its result replaces FillBrush; if the call throws, the
  // assignment is skipped and the old brush stays.
  Client.FillBrush = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(Client.FillBrush, _Value, pair, Client, new System.Guid("d9d40dec-2266-4f27-baa0-894b17ae3c45"));
 } catch (System.Exception ex) {
 // Failures are logged as warnings with event id 0 rather than rethrown, so they do not reach
 // whoever raised the event.
 Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
 }
}
/// <summary>
/// Same pattern as the fill handler, but through the color transform and for LineColor.
/// </summary>
private void OnOnTransformationLineColor(object sender, System.EventArgs e) 
{
 try {
    Krug.GraphicEngine.Algorithms.InOutValuePairCollection pair = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			{
				Krug.Tools.AttributeValue a0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a0.AsObject = 0;
				Krug.Tools.AttributeValue a1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a1.AsInt32 = 0;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a0, a1));
				
				Krug.Tools.AttributeValue a2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a2.AsObject = 1;
				Krug.Tools.AttributeValue a3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a3.AsInt32 = 1;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a2, a3));
				
				Krug.Tools.AttributeValue a4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
				a4.AsObject = 2;
				Krug.Tools.AttributeValue a5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				a5.AsInt32 = 2;
				pair.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(a4, a5));
				
			}
  // A different fixed GUID is passed here than in the fill handler; on an exception LineColor
  // keeps its previous value.
  Client.LineColor = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, pair, Client, new System.Guid("11210610-94fe-4ca1-ab5b-750c3d4e20f3"));
 } catch (System.Exception ex) {
 Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
 }
}
				
					/// <summary>
					/// The try holds no statements, so this method returns with no effect; any code
					/// placed in it has its exceptions logged as warnings, not thrown.
					/// </summary>
					private void _StartUserCode()
					{
						try {
						} catch (System.Exception ex) {
							Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
						}
					}
				
					/// <summary>
					/// Stop-path counterpart of _StartUserCode, with the same logging of
					/// exceptions.
					/// </summary>
					private void _StopUserCode()
					{
						try {
						} catch (System.Exception ex) {
							Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
						}
					}
							
	}
}
