/*
 * Script for a Rectangle primitive that reacts to two transformation events, choosing its line
 * color and visibility from a bound boolean argument. _KrugScriptLoad receives the ScriptModule,
 * caches its client, resolves the bound arguments by GUID, finds two Transformation sources by
 * name and attaches handlers through EventProxy wrappers. The handlers read the argument at event
 * time, so its latest value takes effect on the next transformation. _Stop reverses the
 * subscriptions and assumes a finished load. Exceptions from the handlers and the user-code hooks
 * are logged as warnings rather than thrown.
 */
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;

namespace Krugd8d29af804ce4be5b1b9a7402c52e286
{
  /// <summary>
  /// A loader class is needed as this class cannot derive from MarshalByRefObject itselfe.
  /// (InterfaceCastException occures then).
  /// The solution is to derive it now from MarshalByRefObject, and use a temporay loader and create an instance of this class.
  /// The lifetime of this loader object is as long as the lifetime of this class.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
  {
    /// <summary>
    /// The module's client, cast to Rectangle; it is the target of both handlers.
    /// </summary>
    private Krug.GraphicEngine.Primitives.Rectangle Client;
    /// <summary>
    /// Kept so that load can reach the argument engine through it.
    /// </summary>
    private ScriptModule Module;
    /// <summary>
    /// Both proxies are held so that _Stop can detach exactly the delegates that load attached.
    /// </summary>
    private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
    private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
    /// <summary>
    /// Looked up by name among the client's event sources and released in _Stop.
    /// </summary>
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    /// <summary>
    /// Transformation sources found by name; their OnTransformation events trigger the handlers.
    /// </summary>
    private Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;
    /// <summary>
    /// Bindings resolved by GUID; a null binding is treated as unbound by the properties below.
    /// </summary>
    private Krug.Tools.Binding.BoundValue _Value;
    private Krug.Tools.Binding.BoundValue _Visible;
    /// <summary>
    /// When unbound, this yields the default of a new Boolean AttributeValue rather than throwing.
    /// </summary>
    public bool Value
    {
      get
      {
        if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
        else return _Value.GetValue().AsBoolean;
      }
      // Assignments are ignored while no binding exists.
      set
      {
        if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }
    /// <summary>
    /// Mirrors Value, but the argument is read and written as Int32.
    /// </summary>
    public int Visible
    {
      get
      {
        if (_Visible == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
        else return _Visible.GetValue().AsInt32;
      }
      set
      {
        if (_Visible != null) _Visible.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }

    /// <summary>
    /// Creates all instances of declared Script Columns.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      // Assigned first, because the following lines read ArgumentEngine through Module.
      Module = module;
      // Throws InvalidCastException if the client is not a Rectangle.
      Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      // The cast requires an ArgumentEngineWithBoundValues; the GUID picks the argument behind
      // Value.
      _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(@"ee13d986-5cd9-4e79-b45d-6633fc5b7b79"));
      _Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(@"320e040c-6f0b-45c0-89bc-fe963b9588d8"));
      // The proxies must exist before the subscriptions below, which use their OnEvent methods.
      _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
      _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
      // The names must match the client's event sources; a null result makes the subscriptions
      // below throw NullReferenceException.
      Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
      Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
      Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
      // Called last, so user code can rely on every field being assigned.
      _StartUserCode();
    }

    /// <summary>
    /// Disposes all "UserCode" objects
    /// </summary>
    public void _Stop()
    {
      // User stop code runs while all fields are still valid.
      _StopUserCode();
      // Detaches with the stored proxies before nulling them; calling _Stop twice, or before load,
      // hits null fields.
      Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
      Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
      _OnOnTransformationLineColor_Proxy = null;
      _OnOnTransformationVisibility_Proxy = null;
      _primitive = null;
      Transformation_LineColor = null;
      Transformation_Visibility = null;
    }
    /// <summary>
    /// Evaluates Value on every event: true sets the outline Red, any other result sets it Blue.
    /// </summary>
    private void OnOnTransformationLineColor(object sender, EventArgs e)
    {
      #region Context Menu Code
      try
      {
        //{{CodeTextBegin
        if (Value)
        {
            Client.LineColor = System.Drawing.Color.Red;
        }
        else
        {
            Client.LineColor = System.Drawing.Color.Blue;
        }
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        // The exception is logged at Warning level and swallowed, so it does not reach the event
        // source.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
      #endregion Context Menu Code
    }
    /// <summary>
    /// Each event builds a fresh pair collection and hands it to FunctionExpression with the
    /// current Visibility, the binding, the client and a fixed GUID; the returned VisibilityX is
    /// written back.
    /// </summary>
    private void OnOnTransformationVisibility(object sender, EventArgs e)
    {
      #region Context Menu Code
      try
      {
        //{{CodeTextBegin
        InOutValuePairCollection pairs = new InOutValuePairCollection();
        /*InOutValuePair*/
        {
          // Pair one lists the object false with the Int32 0.
          var tmp0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
          tmp0.AsObject = false;
          var tmp1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
          tmp1.AsInt32 = 0;
          pairs.Add(new InOutValuePair(tmp0, tmp1));
        }
        /*InOutValuePair*/
        {
          // Pair two lists the object true with the Int32 1, giving the order false, true.
          var tmp0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
          tmp0.AsObject = true;
          var tmp1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
          tmp1.AsInt32 = 1;
          pairs.Add(new InOutValuePair(tmp0, tmp1));
        }
        // The BoundValue is passed as is, not the Value property, so the function receives the
        // binding, which may be null.
        VisibilityX res0 = 
          AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, pairs, Client, new System.Guid(@"1ca67366-8255-4283-bb43-4ef1aaafed36"));
        Client.Visibility = res0;
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
      #endregion Context Menu Code
    }

    /// <summary>
    /// Called at the end of _KrugScriptLoad Method. All objects marked as UserCode are allocated already.
    /// </summary>
    private void _StartUserCode()
    {
      // As the last step of load, an exception here is only logged and the load still completes.
      try
      {
        //{{CodeTextBegin
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
    }

    /// <summary>
    /// Called before the "UserCode" columns are disposed.
    /// </summary>
    private void _StopUserCode()
    {
      // An exception here is logged, so _Stop continues on to detach the handlers.
      try
      {
        //{{CodeTextBegin
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
    }
  }
}
