/*
 * Connects a Rectangle client to three bound arguments and handles two transformation events on
 * it. _KrugScriptLoad looks up the bindings by Guid and the event sources by name, then subscribes
 * a handler to each event via EventProxy objects. _Stop must follow a successful load to
 * unsubscribe and release those references. Both handlers depend on the Value binding: one sets
 * LineColor to Red or Blue, the other derives a new Visibility for the client.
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
namespace Krug9726b7672fbc45b58b26082a43a70ca7
{
  /// <summary>
  /// Inheriting MarshalByRefObject lets code in another application domain call this instance
  /// through a proxy instead of a copy.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject
  {
    private Krug.GraphicEngine.Primitives.Rectangle Client;
    private ScriptModule Module;
    /// <summary>
    /// Held until _Stop, where unsubscribing builds a new delegate from this same proxy's OnEvent
    /// to match the one added at load.
    /// </summary>
    private EventProxy _OnOnTransformationLineColor_Proxy;
    private EventProxy _OnOnTransformationVisibility_Proxy;
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;

    private Krug.Tools.Binding.BoundValue _Value;
    /// <summary>
    /// Evaluated at each event, not cached, so the handlers follow the binding as it changes; when
    /// unbound, it returns a fresh Boolean AttributeValue's default.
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
    /// Without a binding, reads give a fresh Object-typed AttributeValue's default and writes are
    /// silently dropped.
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
    /// The bindings and proxies are prepared before subscribing, so an event fired immediately
    /// finds them ready. Any cast to an unexpected type throws InvalidCastException while no
    /// handler is yet attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule  module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Rectangle) module.Client;
      // A null result here is tolerated, since the property accessors test each field before use.
      this._Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("ee13d986-5cd9-4e79-b45d-6633fc5b7b79"));
      this._LineColor = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("c4466373-4f0d-4fc3-b893-205bba9d1eef"));
      this._Visible = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("320e040c-6f0b-45c0-89bc-fe963b9588d8"));
      _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
      _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)  Module.Client.GetEventSourceInstance("_primitive");
      Transformation_LineColor = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_LineColor");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_Visibility");

      Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _StartUserCode();
    }


    /// <summary>
    /// Valid only after a finished load and only once; calling it again dereferences the nulled
    /// proxies and throws NullReferenceException.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      // Unsubscribe while the proxy fields still hold their instances; delegate equality depends
      // on the same target and method.
      Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _OnOnTransformationLineColor_Proxy  = null;
      _OnOnTransformationVisibility_Proxy  = null;
      _primitive  = null;
      Transformation_LineColor  = null;
      Transformation_Visibility  = null;
    }

    /// <summary>
    /// Example: Value true yields Color.Red and false yields Color.Blue, stored via the setter, so
    /// an unbound LineColor receives nothing.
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
        // Warnings are logged here rather than rethrown, so the raiser of the event is unaffected.
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
}

    /// <summary>
    /// Calls FunctionExpression with the current Visibility, the Value binding object itself, a
    /// lookup table, the client and a fixed Guid.
    /// </summary>
    private void OnOnTransformationVisibility(object sender, System.EventArgs e)
    {
      try
      {
// Two rows, each an Object input paired with an Int32 output: false to 0, true to 1.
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
// The returned value overwrites the client's Visibility via the Primitive base type.
Krug.GraphicEngine.VisibilityX VisibilityX1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)(Client)).Visibility, _Value, InOutValuePairCollection2, Client, new Guid ("1ca67366-8255-4283-bb43-4ef1aaafed36"));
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
    /// Invoked first in _Stop, before the handlers are detached and the fields are cleared.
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
