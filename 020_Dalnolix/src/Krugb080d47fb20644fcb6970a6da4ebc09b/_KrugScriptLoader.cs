/*
 * Recolors rich text's TextColor from one byte-valued bound argument. _KrugScriptLoad takes the
 * text primitive from the module, fetches the bound value by a fixed GUID, resolves the
 * Transformation_TextColor event source by name and hooks a proxy to its OnTransformation event.
 * Each time that event fires, the handler passes the current TextColor, the bound value and a
 * three-entry table to a discrete color transform and writes back the result. _Stop undoes the
 * hook and is only valid after a successful load.
 */
namespace Krugb080d47fb20644fcb6970a6da4ebc09b
{
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
			/// <summary>
			/// Primitive whose TextColor the handler rewrites; the cast throws InvalidCastException
			/// if the module's client is not an RtfText.
			/// </summary>
			private Krug.GraphicEngine.Primitives.RtfText Client;
			private Krug.Tools.Scripting.ScriptModule Module; 
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationTextColor_Proxy;
			private Krug.GraphicEngine.Primitives.RtfText _primitive;
			private Krug.GraphicEngine.Transformation Transformation_TextColor;
			private Krug.Tools.Binding.BoundValue _Value;
		
		public byte Value
		{
			get
			{
				// A missing binding yields the AsByte of a freshly made Byte-typed AttributeValue
				// instead of a bound reading.
				if(_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte;
				else
					return _Value.GetValue().AsByte;
			}
			set
			{
				// The setter does nothing until the binding exists, and reports no error.
				if(_Value!=null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// The fixed GUID picks the bound argument that feeds the color transform; the cast
			// requires an argument engine with bound values.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("bf2da6cf-cdab-4e94-94e4-8aea2abed6df"));
			
			_OnOnTransformationTextColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationTextColor);
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
// If this name lookup returns null, the subscription on the next line throws
// NullReferenceException.
Transformation_TextColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_TextColor");
			Transformation_TextColor.OnTransformation += _OnOnTransformationTextColor_Proxy.OnEvent;
 _StartUserCode(); 
		}
		
		public void _Stop()
		{
			// User stop code runs while the subscription is still live; the removal reads the
			// proxy before it is nulled, and a repeated or pre-load call throws
			// NullReferenceException.
			_StopUserCode();
			Transformation_TextColor.OnTransformation -= _OnOnTransformationTextColor_Proxy.OnEvent;
			_OnOnTransformationTextColor_Proxy = null;
			_primitive = null;
Transformation_TextColor = null;
		} 
		
	private void OnOnTransformationTextColor(object sender, System.EventArgs e) 
{
 try {
    // A fresh table per event maps inputs 0, 1 and 2, boxed as Object, to Int32 outputs 0, 1 and
    // 2.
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
  // A throw inside the transform skips the assignment, so TextColor is left unchanged and the
  // exception is traced as a warning with event id 0.
  Client.TextColor = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.TextColor, _Value, pair, Client, new System.Guid("a0846b09-c1cd-4406-960e-0ba6255d1418"));
 } catch (System.Exception ex) {
 Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
 }
}
				
					/// <summary>
					/// With nothing inside the try, start-up adds no behavior; code placed here
					/// would have its exceptions logged rather than thrown.
					/// </summary>
					private void _StartUserCode()
					{
						try {
						} catch (System.Exception ex) {
							Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
						}
					}
				
					/// <summary>
					/// Shutdown counterpart of _StartUserCode, logging exceptions the same way.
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
