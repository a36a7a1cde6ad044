/*
 * Binds a Polygon client to three arguments and reacts to two of its transformation events.
 * _KrugScriptLoad resolves the bindings by Guid, looks up the event sources by name and subscribes
 * one handler per event through EventProxy objects. _Stop must follow it to detach the handlers
 * and drop those references. Both handlers read the shared Value binding: one sets LineColor to
 * Red or Blue, the other rebuilds the client's Visibility.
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
namespace Krug0b7524eafbcb4bf59d8a02dc6ee52d9b
{
  /// <summary>
  /// As a MarshalByRefObject, it is reached from other application domains through a proxy rather
  /// than a copy.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject
  {
    private Krug.GraphicEngine.Primitives.Polygon Client;
    private ScriptModule Module;
    /// <summary>
    /// Keep this proxy until _Stop, because removal builds a fresh delegate from its OnEvent, which
    /// matches only the one added at load.
    /// </summary>
    private EventProxy _OnOnTransformationLineColor_Proxy;
    private EventProxy _OnOnTransformationVisibility_Proxy;
    private Krug.GraphicEngine.Primitives.Polygon _primitive;
    private Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;

    private Krug.Tools.Binding.BoundValue _LineColor;
    /// <summary>
    /// When unbound, get returns the default of a fresh Object-typed AttributeValue and set drops
    /// the value without error.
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

    private Krug.Tools.Binding.BoundValue _Value;
    /// <summary>
    /// Read on every event, so both handlers act on what the binding holds at that moment, not at
    /// load.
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

    /// <summary>
    /// Bindings and proxies are set up before subscribing, so an event raised right away finds them
    /// ready. A wrong client or event-source type throws InvalidCastException before any handler is
    /// attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule  module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Polygon) module.Client;
      // The accessors null-check these fields, so a lookup that returns null leaves the property
      // on its fallback.
      this._LineColor = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("0be657c0-ebcb-46b2-baa4-0a7246cd6dbe"));
      this._Visible = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("cc462e5f-5202-45bf-884b-6c343f21f44e"));
      this._Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("eae2b8a5-b5a8-431b-816e-51408ac7eda5"));
      _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
      _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Primitives.Polygon)  Module.Client.GetEventSourceInstance("_primitive");
      Transformation_LineColor = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_LineColor");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_Visibility");

      Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _StartUserCode();
    }


    /// <summary>
    /// Run once, after a completed load; a second call finds the proxy fields null and throws
    /// NullReferenceException.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      // Detach before nulling the proxies; this delegate equals the subscribed one because its
      // target and method match.
      Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _OnOnTransformationLineColor_Proxy  = null;
      _OnOnTransformationVisibility_Proxy  = null;
      _primitive  = null;
      Transformation_LineColor  = null;
      Transformation_Visibility  = null;
    }

    /// <summary>
    /// Example: Value true gives Color.Red and false gives Color.Blue, written through the setter,
    /// so a missing LineColor binding writes nothing.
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
        // Logged as a warning, so the exception does not reach the event raiser.
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
}

    /// <summary>
    /// Passes the current Visibility, the Value binding object itself, a mapping table, the client
    /// and a fixed Guid to FunctionExpression.
    /// </summary>
    private void OnOnTransformationVisibility(object sender, System.EventArgs e)
    {
      try
      {
// Each row pairs an Object input with an Int32 output: false with 0, true with 1.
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
// The result replaces the client's Visibility through the Primitive base type.
Krug.GraphicEngine.VisibilityX VisibilityX1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)(Client)).Visibility, _Value, InOutValuePairCollection2, Client, new Guid ("f047c361-34b3-41b9-a6a3-e832a59f1f77"));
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
    /// Called first in _Stop, while the subscriptions and fields are still intact.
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
