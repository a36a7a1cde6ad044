/*
 * Attaches behaviour to a StrightLine client through three bound arguments and two transformation
 * events. _KrugScriptLoad obtains the bindings by Guid, finds the event sources by name and
 * subscribes one handler to each event through EventProxy objects. _Stop must come after a
 * completed load to detach the handlers and release them. Both handlers use the shared Value
 * binding: one chooses Red or Blue for LineColor, the other recalculates the client's Visibility.
 */
using System;
using Krug.Tools;
using Krug.Tools.Binding;
using System.Runtime.InteropServices;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.DynamicVariables;
using System.Diagnostics;
namespace Krugeb52c48e956445f9838281787e4ed0ba
{
  /// <summary>
  /// A MarshalByRefObject, so callers across application domains work with a proxy to this
  /// instance, not a copy of it.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject
  {
    private Krug.GraphicEngine.Primitives.StrightLine Client;
    private ScriptModule Module;
    /// <summary>
    /// Must remain the same instance until _Stop, because detaching creates a delegate from its
    /// OnEvent that has to equal the one subscribed.
    /// </summary>
    private EventProxy _OnOnTransformationLineColor_Proxy;
    private EventProxy _OnOnTransformationVisibility_Proxy;
    private Krug.GraphicEngine.Primitives.StrightLine _primitive;
    private Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;

    private Krug.Tools.Binding.BoundValue _Value;
    /// <summary>
    /// Fetched anew on each event, so the handlers use the binding's present value; unbound, it
    /// gives a fresh Boolean AttributeValue's default.
    /// </summary>
    public bool Value
    {
      get
      {
        if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
        else return _Value.GetValue().AsBoolean;
      }
      set
      {
       if(_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }

    private Krug.Tools.Binding.BoundValue _LineColor;
    /// <summary>
    /// When the binding is absent, get returns a fresh Object-typed AttributeValue's default and
    /// set does nothing.
    /// </summary>
    public object LineColor
    {
      get
      {
        if (_LineColor == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
        else return _LineColor.GetValue().AsObject;
      }
      set
      {
       if(_LineColor != null) _LineColor.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }

    private Krug.Tools.Binding.BoundValue _Visible;
    public int Visible
    {
      get
      {
        if (_Visible == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
        else return _Visible.GetValue().AsInt32;
      }
      set
      {
       if(_Visible != null) _Visible.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }

    /// <summary>
    /// The setup order matters: bindings and proxies come before the subscriptions, so an immediate
    /// event finds them in place. A cast on a mismatched client, engine or event source throws
    /// before any handler is attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule  module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.StrightLine) module.Client;
      // Each accessor guards its field against null, so an unresolved lookup only leaves that
      // property on its fallback.
      this._Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("c61cb7aa-a3cf-431c-ab13-e8ed6292b179"));
      this._LineColor = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("b4ded77c-b760-485b-9674-91c058e26433"));
      this._Visible = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("10c70f47-d1a0-4235-9bd9-10c1d08e786b"));
      _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
      _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Primitives.StrightLine)  Module.Client.GetEventSourceInstance("_primitive");
      Transformation_LineColor = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_LineColor");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_Visibility");

      Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _StartUserCode();
    }


    /// <summary>
    /// Call once, after a completed load; repeating it meets null proxies and throws
    /// NullReferenceException.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      // Detaching happens before the proxies are cleared, since the delegate matches only by the
      // same proxy target and method.
      Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _OnOnTransformationLineColor_Proxy  = null;
      _OnOnTransformationVisibility_Proxy  = null;
      _primitive  = null;
      Transformation_LineColor  = null;
      Transformation_Visibility  = null;
    }

    /// <summary>
    /// Example: Value true sets LineColor to Color.Red and false to Color.Blue, via the setter,
    /// which writes nothing if LineColor is unbound.
    /// </summary>
    private void OnOnTransformationLineColor(object sender, System.EventArgs e)
    {
      try
      {
          if(Value) 
{ LineColor= System.Drawing.Color.Red; }
else
{ LineColor= System.Drawing.Color.Blue; }
}
      catch(Exception ex)
      {
        // Logging as a warning stops the exception from reaching the transformation that fired the
        // event.
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
}

    /// <summary>
    /// Supplies FunctionExpression with the current Visibility, the Value binding object rather
    /// than its bool, a mapping table, the client and a fixed Guid.
    /// </summary>
    private void OnOnTransformationVisibility(object sender, System.EventArgs e)
    {
      try
      {
// The mapping pairs Object inputs with Int32 outputs: false with 0, true with 1.
Krug.GraphicEngine.Algorithms.InOutValuePairCollection InOutValuePairCollection2 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
Krug.Tools.AttributeValue Object3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
Object3.AsObject = false;
Krug.Tools.AttributeValue Int324 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
Int324.AsInt32 = 0;
InOutValuePairCollection2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Object3, Int324));
Krug.Tools.AttributeValue Object5 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
Object5.AsObject = true;
Krug.Tools.AttributeValue Int326 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
Int326.AsInt32 = 1;
InOutValuePairCollection2.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Object5, Int326));
// The client's Visibility is replaced with this result through the Primitive base type.
Krug.GraphicEngine.VisibilityX VisibilityX1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)(Client)).Visibility, _Value, InOutValuePairCollection2, Client, new Guid ("f308e475-360b-4af2-9ee0-6d3175d57402"));
((Krug.GraphicEngine.Primitive)(Client)).Visibility = VisibilityX1;
}
      catch(Exception ex)
      {
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
}

    void _StartUserCode()
    {
      try
      {
      }
      catch(Exception ex)
      {
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
    }

    /// <summary>
    /// Runs at the start of _Stop, while the handlers and fields are still in place.
    /// </summary>
    void _StopUserCode()
    {
      try
      {
      }
      catch(Exception ex)
      {
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
    }
  }
}
