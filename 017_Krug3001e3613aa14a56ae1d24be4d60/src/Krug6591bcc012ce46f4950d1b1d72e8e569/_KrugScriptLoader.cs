/*
 * Drives a rectangle's line color and visibility from one bound Boolean argument. _KrugScriptLoad
 * stores the module, casts its client and fetches the binding by a fixed Guid. It then looks up
 * two transformation sources by name, subscribes each through an EventProxy, and runs the start
 * hook. On each OnTransformation event, a handler rebuilds a table that pairs false with 0 and
 * true with 1, passes it with the current property and the binding to an engine algorithm, and
 * writes the result back. _Stop runs the stop hook, unsubscribes both proxies and clears the
 * references.
 */
namespace Krug6591bcc012ce46f4950d1b1d72e8e569
{
/// <summary>
/// Derives from MarshalByRefObject, so a caller in another application domain gets a proxy to this
/// instance and not a copy.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.Rectangle Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
  private Krug.GraphicEngine.Primitives.Rectangle _primitive;
  private Krug.GraphicEngine.Transformation Transformation_LineColor;
  private Krug.GraphicEngine.Transformation Transformation_Visibility;
  /// <summary>
  /// Binding for the script's Boolean argument; the Value property guards against it being null,
  /// but both handlers pass it to the algorithms unchecked.
  /// </summary>
  private Krug.Tools.Binding.BoundValue _Value;
  /// <summary>
  /// Reads go through the binding and convert with AsBoolean. With no binding, the getter returns
  /// the AsBoolean of a fresh Boolean AttributeValue and the setter drops the write without error.
  /// </summary>
  public bool Value { get { if ((object)_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if ((object)_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    Client = (Krug.GraphicEngine.Primitives.Rectangle)(object)module.Client;
    // The cast through object is checked at run time, so an argument engine without bound-value
    // support throws here, before any event is subscribed.
    _Value = (((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new System.Guid("89768b3c-6908-4ea1-a2c9-162dd0fe2464")));
    // Proxies are built before the subscriptions and kept in fields, because _Stop must remove a
    // delegate on the same proxy instance for the removal to match.
    _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationLineColor));
    _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
    _primitive = (Krug.GraphicEngine.Primitives.Rectangle)(object)module.Client.GetEventSourceInstance("_primitive");
    Transformation_LineColor = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_LineColor");
    Transformation_Visibility = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_Visibility");
    Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    _StartUserCode();
    }
  /// <summary>
  /// Must follow a completed _KrugScriptLoad and run once, since it dereferences the transformation
  /// and proxy fields and then sets them to null.
  /// </summary>
  public void _Stop ()
    {
    _StopUserCode();
    // A new delegate to the same proxy's OnEvent compares equal to the one that was added, which
    // is why the proxies are nulled only after both removals.
    Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    _OnOnTransformationLineColor_Proxy = null;
    _OnOnTransformationVisibility_Proxy = null;
    _primitive = null;
    Transformation_LineColor = null;
    Transformation_Visibility = null;
    }
  private void OnOnTransformationLineColor (object sender, System.EventArgs e)
    {
    try
      {
      // The table is rebuilt on every event, in this order: Boolean false pairs with Int32 0, and
      // Boolean true pairs with Int32 1.
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformColor_FunctionExpression_Discret_2 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp12 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp12.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp13 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp13.AsInt32 = 0;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp12,_stemp13));
      Krug.Tools.AttributeValue _stemp14 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp14.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp15 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp15.AsInt32 = 1;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp14,_stemp15));
      // LineColor is assigned only after this call returns, so if the algorithm throws, the client
      // keeps its previous color.
      System.Drawing.Color _temp5 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor , _Value , _Algorithm_BasicTransformColor_FunctionExpression_Discret_2 , Client , new System.Guid("a2e6eba0-dc35-48b0-acd7-979871320aca"));
      Client.LineColor = (_temp5);
      }
    catch (System.Exception _XfgEx_2)
      {
      // The exception is traced as a warning with event id 0 and is not rethrown to the
      // transformation that raised the event.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_2);
      }
    }
  private void OnOnTransformationVisibility (object sender, System.EventArgs e)
    {
    try
      {
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformVisibility_FunctionExpression_2 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp16 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp16.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp17 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp17.AsInt32 = 0;
      _Algorithm_BasicTransformVisibility_FunctionExpression_2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp16,_stemp17));
      Krug.Tools.AttributeValue _stemp18 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp18.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp19 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp19.AsInt32 = 1;
      _Algorithm_BasicTransformVisibility_FunctionExpression_2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp18,_stemp19));
      Krug.GraphicEngine.VisibilityX _temp5 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility , _Value , _Algorithm_BasicTransformVisibility_FunctionExpression_2 , Client , new System.Guid("f63b13fe-8e51-4f9d-b884-e9f1492809b4"));
      // As with the color handler, a throw inside the algorithm leaves Visibility unchanged.
      Client.Visibility = (_temp5);
      }
    catch (System.Exception _XfgEx_2)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_2);
      }
    }
  private void _StartUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_2)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_2);
      }
    }
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_2)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_2);
      }
    }
  }
}
