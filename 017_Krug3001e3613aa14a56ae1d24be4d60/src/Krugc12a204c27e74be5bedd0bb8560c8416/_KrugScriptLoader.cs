/*
 * Keeps a polyline's line color and visibility in step with a bound Boolean argument.
 * _KrugScriptLoad takes the module and client, gets the binding by a fixed Guid, and finds the
 * transformation sources named "Transformation_LineColor" and "Transformation_Visibility". It then
 * connects each to a private handler through an EventProxy before calling the start hook. When a
 * source raises OnTransformation, its handler maps the binding through a table of false to 0 and
 * true to 1 with an engine algorithm, and assigns the result to the client. _Stop calls the stop
 * hook, disconnects both handlers and nulls the references.
 */
namespace Krugc12a204c27e74be5bedd0bb8560c8416
{
/// <summary>
/// As a MarshalByRefObject, the loader is passed by reference across application-domain boundaries.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.Polyline Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
  private Krug.GraphicEngine.Primitives.Polyline _primitive;
  private Krug.GraphicEngine.Transformation Transformation_LineColor;
  private Krug.GraphicEngine.Transformation Transformation_Visibility;
  /// <summary>
  /// Shared by both handlers and the Value property; only the property tolerates it being null.
  /// </summary>
  private Krug.Tools.Binding.BoundValue _Value;
  /// <summary>
  /// Getter converts the bound value with AsBoolean, or returns the AsBoolean of a new Boolean
  /// AttributeValue when there is no binding; the setter does nothing in that case.
  /// </summary>
  public bool Value { get { if ((object)_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if ((object)_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    Client = (Krug.GraphicEngine.Primitives.Polyline)(object)module.Client;
    // The argument engine must be an ArgumentEngineWithBoundValues; otherwise the runtime cast
    // throws and nothing gets subscribed.
    _Value = (((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new System.Guid("539cc2e6-3dca-45cd-8062-8486ecc19fd8")));
    // Must run before the subscriptions, which read these proxy fields, and the fields must live
    // until _Stop removes the same handlers.
    _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationLineColor));
    _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
    _primitive = (Krug.GraphicEngine.Primitives.Polyline)(object)module.Client.GetEventSourceInstance("_primitive");
    Transformation_LineColor = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_LineColor");
    Transformation_Visibility = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_Visibility");
    // Each proxy's OnEvent forwards to the matching private handler; subscription happens only
    // after every field it uses has been set.
    Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    _StartUserCode();
    }
  /// <summary>
  /// Needs a completed load and may run only once, because it uses and then nulls the
  /// transformation and proxy fields.
  /// </summary>
  public void _Stop ()
    {
    _StopUserCode();
    // Removal works because a delegate to OnEvent on the same proxy instance equals the one added;
    // nulling the proxies first would throw here.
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
      // Rebuilt on every event: false maps to Int32 0, then true maps to Int32 1.
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformColor_FunctionExpression_Discret_3 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp22 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp22.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp23 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp23.AsInt32 = 0;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_3.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp22,_stemp23));
      Krug.Tools.AttributeValue _stemp24 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp24.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp25 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp25.AsInt32 = 1;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_3.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp24,_stemp25));
      // Passes the current LineColor, the binding, this table, the client and a fixed Guid; the
      // result reaches LineColor only on a normal return.
      System.Drawing.Color _temp7 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor , _Value , _Algorithm_BasicTransformColor_FunctionExpression_Discret_3 , Client , new System.Guid("3bf91446-b4ae-43ca-a5c1-da802fe3f017"));
      Client.LineColor = (_temp7);
      }
    catch (System.Exception _XfgEx_3)
      {
      // Caught exceptions are traced with warning level and event id 0, and are not passed back to
      // the raising transformation.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_3);
      }
    }
  /// <summary>
  /// Same flow as the color handler, applied to Client.Visibility with the visibility algorithm.
  /// </summary>
  private void OnOnTransformationVisibility (object sender, System.EventArgs e)
    {
    try
      {
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformVisibility_FunctionExpression_3 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp26 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp26.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp27 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp27.AsInt32 = 0;
      _Algorithm_BasicTransformVisibility_FunctionExpression_3.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp26,_stemp27));
      Krug.Tools.AttributeValue _stemp28 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp28.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp29 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp29.AsInt32 = 1;
      _Algorithm_BasicTransformVisibility_FunctionExpression_3.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp28,_stemp29));
      // If this call throws, the assignment below is skipped and the previous Visibility stays.
      Krug.GraphicEngine.VisibilityX _temp7 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility , _Value , _Algorithm_BasicTransformVisibility_FunctionExpression_3 , Client , new System.Guid("44669cd1-dbc0-4c97-a6fb-c56ee9436317"));
      Client.Visibility = (_temp7);
      }
    catch (System.Exception _XfgEx_3)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_3);
      }
    }
  /// <summary>
  /// Called at the end of _KrugScriptLoad, after both handlers are attached.
  /// </summary>
  private void _StartUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_3)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_3);
      }
    }
  /// <summary>
  /// Called at the start of _Stop, before the handlers are detached.
  /// </summary>
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_3)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_3);
      }
    }
  }
}
