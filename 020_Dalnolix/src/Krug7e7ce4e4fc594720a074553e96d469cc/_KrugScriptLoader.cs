/*
 * Recolors a straight line's LineColor from one byte-valued bound argument. _KrugScriptLoad takes
 * the line from the module, fetches the bound value by a fixed GUID, resolves the
 * Transformation_LineColor event source by name and subscribes a proxy to its OnTransformation
 * event. Each time that event fires, the handler passes the current LineColor, the bound value and
 * a three-entry table to a discrete color transform and stores the result. _Stop detaches the
 * proxy and must follow a successful load.
 */
namespace Krug7e7ce4e4fc594720a074553e96d469cc
{
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
			/// <summary>
			/// Target of the handler; the cast from module.Client throws InvalidCastException if
			/// the client is not a StrightLine.
			/// </summary>
			private Krug.GraphicEngine.Primitives.StrightLine Client;
			private Krug.Tools.Scripting.ScriptModule Module; 
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
			private Krug.GraphicEngine.Primitives.StrightLine _primitive;
			private Krug.GraphicEngine.Transformation Transformation_LineColor;
			private Krug.Tools.Binding.BoundValue _Value;
		
		public byte Value
		{
			get
			{
				// With no binding, the getter returns the AsByte of a new Byte-typed
				// AttributeValue rather than reading a bound value.
				if(_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte;
				else
					return _Value.GetValue().AsByte;
			}
			set
			{
				// Writes are ignored without error until load has set the binding.
				if(_Value!=null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// The GUID chooses which bound argument drives the color; the cast fails if the
			// argument engine lacks bound values.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("11024144-b6ae-4edf-8318-1f0eeaae5a2b"));
			
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
// A null result from this name lookup makes the subscription below throw NullReferenceException.
Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
 _StartUserCode(); 
		}
		
		public void _Stop()
		{
			// Stop code runs before the subscription is removed, and removal comes before the
			// proxy is cleared; a second call, or one made before load, throws
			// NullReferenceException.
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
Transformation_LineColor = null;
		} 
		
	private void OnOnTransformationLineColor(object sender, System.EventArgs e) 
{
 try {
    // Rebuilt on each event; the pairs map inputs 0, 1 and 2, stored as boxed Object values, to
    // Int32 outputs 0, 1 and 2.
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
  // If the transform throws, the assignment is skipped, LineColor keeps its old value and the
  // exception is logged as a warning with event id 0 instead of reaching the event's raiser.
  Client.LineColor = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, pair, Client, new System.Guid("25c901fc-4456-4d64-89e3-41c8099e9e5b"));
 } catch (System.Exception ex) {
 Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
 }
}
				
					/// <summary>
					/// The empty try makes this a no-op; anything added inside it logs its
					/// exceptions as warnings.
					/// </summary>
					private void _StartUserCode()
					{
						try {
						} catch (System.Exception ex) {
							Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
						}
					}
				
					/// <summary>
					/// Stop-time counterpart of _StartUserCode, with the same logging.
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
