/*
 * Ties a straight line's line color and visibility to a single bound Boolean argument. Loading
 * stores the module and client, gets the binding by a fixed Guid, and resolves two named
 * transformation sources. It then subscribes a proxy-wrapped handler to each source's
 * OnTransformation event and runs the start hook last. Every event builds a table of false to 0
 * and true to 1 and passes it, with the current property value and the binding, to an engine
 * algorithm whose output overwrites the property. Stopping runs the stop hook, removes both
 * subscriptions and clears the fields.
 */
namespace Krugc767fef020094549b3843f859eb56b31
{
/// <summary>
/// Deriving from MarshalByRefObject lets a host in another application domain call into this
/// instance through a proxy.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.StrightLine Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
  private Krug.GraphicEngine.Primitives.StrightLine _primitive;
  private Krug.GraphicEngine.Transformation Transformation_LineColor;
  private Krug.GraphicEngine.Transformation Transformation_Visibility;
  /// <summary>
  /// Read by both handlers without a null check; only the Value property handles the case where it
  /// is null.
  /// </summary>
  private Krug.Tools.Binding.BoundValue _Value;
  /// <summary>
  /// With no binding, reads return a default Boolean AttributeValue's AsBoolean and writes are
  /// dropped; otherwise both go straight through the binding.
  /// </summary>
  public bool Value { get { if ((object)_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if ((object)_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    Client = (Krug.GraphicEngine.Primitives.StrightLine)(object)module.Client;
    // Cast through object is checked at run time; if the engine lacks bound values, the load
    // throws before any handler is attached.
    _Value = (((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new System.Guid("f4c347cd-a4b7-44c0-9249-4917006e6557")));
    // Kept in fields because unsubscription in _Stop needs the same proxy instances that were
    // subscribed here.
    _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationLineColor));
    _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
    _primitive = (Krug.GraphicEngine.Primitives.StrightLine)(object)module.Client.GetEventSourceInstance("_primitive");
    // Both sources are looked up by name and cast without a null check, so a missing source fails
    // the load at the subscription below.
    Transformation_LineColor = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_LineColor");
    Transformation_Visibility = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_Visibility");
    Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    // The start hook follows every subscription, and its try/catch turns any exception into a
    // traced warning.
    _StartUserCode();
    }
  /// <summary>
  /// Assumes a completed load and a single call, since it dereferences fields and then sets them to
  /// null.
  /// </summary>
  public void _Stop ()
    {
    _StopUserCode();
    // A fresh delegate to the same proxy's OnEvent matches the subscribed one, so the order of
    // removal first and nulling second matters.
    Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    _OnOnTransformationLineColor_Proxy = null;
    _OnOnTransformationVisibility_Proxy = null;
    _primitive = null;
    Transformation_LineColor = null;
    Transformation_Visibility = null;
    }
  /// <summary>
  /// Inputs come from fields, not from sender or event arguments, so the handler reacts the same
  /// whichever source raised the event.
  /// </summary>
  private void OnOnTransformationLineColor (object sender, System.EventArgs e)
    {
    try
      {
      // New table per event: Boolean false pairs with Int32 0, and Boolean true with Int32 1,
      // added in that order.
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformColor_FunctionExpression_Discret_1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp2.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp3.AsInt32 = 0;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp2,_stemp3));
      Krug.Tools.AttributeValue _stemp4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp4.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp5.AsInt32 = 1;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp4,_stemp5));
      // The algorithm gets the current LineColor, the binding, the table, the client and a fixed
      // Guid, and LineColor changes only if it returns normally.
      System.Drawing.Color _temp3 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor , _Value , _Algorithm_BasicTransformColor_FunctionExpression_Discret_1 , Client , new System.Guid("1770ebc6-cf06-4a30-92cc-3a9611062ff1"));
      Client.LineColor = (_temp3);
      }
    catch (System.Exception _XfgEx_1)
      {
      // Traced as a warning with event id 0; the exception does not reach the transformation that
      // raised the event.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  private void OnOnTransformationVisibility (object sender, System.EventArgs e)
    {
    try
      {
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformVisibility_FunctionExpression_1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp6 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp6.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp7 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp7.AsInt32 = 0;
      _Algorithm_BasicTransformVisibility_FunctionExpression_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp6,_stemp7));
      Krug.Tools.AttributeValue _stemp8 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp8.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp9 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp9.AsInt32 = 1;
      _Algorithm_BasicTransformVisibility_FunctionExpression_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp8,_stemp9));
      // Same inputs as the color case but for Visibility, with its own Guid; a throw here leaves
      // Visibility untouched.
      Krug.GraphicEngine.VisibilityX _temp3 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility , _Value , _Algorithm_BasicTransformVisibility_FunctionExpression_1 , Client , new System.Guid("a4451ef5-949e-4a56-8498-0b271311a2d0"));
      Client.Visibility = (_temp3);
      }
    catch (System.Exception _XfgEx_1)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  private void _StartUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_1)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  /// <summary>
  /// Runs before the handlers are detached, so transformation events can still arrive while it
  /// executes.
  /// </summary>
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_1)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  }
}
