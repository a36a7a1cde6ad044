/*
 * Binds an arc's line color and visibility to one Boolean argument taken from the module's
 * argument engine. Loading casts the client, gets the binding by a fixed Guid, and resolves two
 * Transformation sources by name. It then hooks each source's OnTransformation event through its
 * own EventProxy and finally runs the start hook. Each event rebuilds a two-entry false/true table
 * and hands it, with the current property value and the binding, to an engine algorithm whose
 * result replaces the property. Stopping reverses this: the stop hook runs first, then both
 * handlers are detached and the fields are cleared.
 */
namespace Krugb2b508f4106342c48388745d992b1ff8
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.Arc Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
  private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
  private Krug.GraphicEngine.Primitives.Arc _primitive;
  private Krug.GraphicEngine.Transformation Transformation_LineColor;
  private Krug.GraphicEngine.Transformation Transformation_Visibility;
  /// <summary>
  /// Null only if the lookup returned null; only the Value property checks for that, while the
  /// handlers pass it straight on.
  /// </summary>
  private Krug.Tools.Binding.BoundValue _Value;
  /// <summary>
  /// The setter wraps the bool in a new AttributeValue and writes it to the binding; with no
  /// binding, writes are ignored and reads fall back to a default Boolean AttributeValue.
  /// </summary>
  public bool Value { get { if ((object)_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean; } set { if ((object)_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); } }
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    Client = (Krug.GraphicEngine.Primitives.Arc)(object)module.Client;
    _Value = (((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(object)Module.ArgumentEngine).GetBoundValue(new System.Guid("09ef0886-107e-4094-980d-8bf0357022cf")));
    // Each proxy wraps one private handler and is held in a field so that the same instance can be
    // unsubscribed in _Stop.
    _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationLineColor));
    _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
    _primitive = (Krug.GraphicEngine.Primitives.Arc)(object)module.Client.GetEventSourceInstance("_primitive");
    // Lookups are by name and are cast without a null check, so a client that lacks either source
    // fails the load before subscription.
    Transformation_LineColor = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_LineColor");
    Transformation_Visibility = (Krug.GraphicEngine.Transformation)(object)module.Client.GetEventSourceInstance("Transformation_Visibility");
    // Subscribing comes after _Value and Client are set, so an event raised at once already finds
    // both.
    Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    // Runs last, after both handlers are attached; its own try/catch keeps any exception from
    // escaping the load.
    _StartUserCode();
    }
  /// <summary>
  /// Valid once, after a completed load: a second call would dereference the transformation fields
  /// that the first call nulled.
  /// </summary>
  public void _Stop ()
    {
    _StopUserCode();
    // Delegates to the same method on the same proxy compare equal, so this removes the handler
    // added at load; the proxy fields must still be set at this point.
    Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
    Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
    _OnOnTransformationLineColor_Proxy = null;
    _OnOnTransformationVisibility_Proxy = null;
    _primitive = null;
    Transformation_LineColor = null;
    Transformation_Visibility = null;
    }
  /// <summary>
  /// Handles each LineColor transformation event; sender and event arguments are ignored, and all
  /// inputs come from fields.
  /// </summary>
  private void OnOnTransformationLineColor (object sender, System.EventArgs e)
    {
    try
      {
      // Entries go in ascending order: false maps to Int32 0, then true maps to Int32 1.
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformColor_FunctionExpression_Discret_1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp0.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp1.AsInt32 = 0;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp0,_stemp1));
      Krug.Tools.AttributeValue _stemp2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp2.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp3.AsInt32 = 1;
      _Algorithm_BasicTransformColor_FunctionExpression_Discret_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp2,_stemp3));
      // The algorithm receives the current LineColor, the binding, the table, the client and a
      // fixed Guid, and its returned color is written back only if it does not throw.
      System.Drawing.Color _temp1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor , _Value , _Algorithm_BasicTransformColor_FunctionExpression_Discret_1 , Client , new System.Guid("2ed5647a-cb0f-463a-9c85-f0bfbcba407f"));
      Client.LineColor = (_temp1);
      }
    catch (System.Exception _XfgEx_0)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  /// <summary>
  /// Mirrors the line-color handler for Client.Visibility, using the visibility algorithm, its own
  /// table and its own Guid.
  /// </summary>
  private void OnOnTransformationVisibility (object sender, System.EventArgs e)
    {
    try
      {
      Krug.GraphicEngine.Algorithms.InOutValuePairCollection _Algorithm_BasicTransformVisibility_FunctionExpression_1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
      Krug.Tools.AttributeValue _stemp4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp4.AsObject = (object)false;
      Krug.Tools.AttributeValue _stemp5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp5.AsInt32 = 0;
      _Algorithm_BasicTransformVisibility_FunctionExpression_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp4,_stemp5));
      Krug.Tools.AttributeValue _stemp6 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);
      _stemp6.AsObject = (object)true;
      Krug.Tools.AttributeValue _stemp7 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
      _stemp7.AsInt32 = 1;
      _Algorithm_BasicTransformVisibility_FunctionExpression_1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_stemp6,_stemp7));
      Krug.GraphicEngine.VisibilityX _temp1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility , _Value , _Algorithm_BasicTransformVisibility_FunctionExpression_1 , Client , new System.Guid("82b28b33-d7e4-472b-9005-2ffccc6d2463"));
      Client.Visibility = (_temp1);
      }
    catch (System.Exception _XfgEx_0)
      {
      // Failures are traced as warnings with event id 0, and the visibility stays as it was.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  private void _StartUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_0)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  /// <summary>
  /// Runs first in _Stop, while both subscriptions are still attached.
  /// </summary>
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_0)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  }
}
