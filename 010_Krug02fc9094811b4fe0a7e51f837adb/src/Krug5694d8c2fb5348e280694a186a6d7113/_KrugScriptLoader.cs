/*
 * Wires an Ellipse client to three bound arguments and two transformation events. _KrugScriptLoad
 * fetches the bindings by Guid from the module's argument engine, resolves the event sources by
 * name and attaches one handler per event through EventProxy instances. _Stop is its counterpart
 * and must come after it. Each handler reads the shared Value binding: one writes Red or Blue to
 * LineColor, the other recomputes the client's Visibility.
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
namespace Krug5694d8c2fb5348e280694a186a6d7113
{
  /// <summary>
  /// Being a MarshalByRefObject, callers in another application domain use it through a proxy, not
  /// a serialized copy.
  /// </summary>
  public sealed class _KrugScriptLoader : MarshalByRefObject
  {
    private Krug.GraphicEngine.Primitives.Ellipse Client;
    private ScriptModule Module;
    /// <summary>
    /// This exact proxy instance must survive until _Stop, since detaching there rebuilds a
    /// delegate from its OnEvent.
    /// </summary>
    private EventProxy _OnOnTransformationLineColor_Proxy;
    private EventProxy _OnOnTransformationVisibility_Proxy;
    private Krug.GraphicEngine.Primitives.Ellipse _primitive;
    private Krug.GraphicEngine.Transformation Transformation_LineColor;
    private Krug.GraphicEngine.Transformation Transformation_Visibility;

    private Krug.Tools.Binding.BoundValue _Value;
    /// <summary>
    /// Re-read on each event, so the handlers see the binding's current value; when unbound, it
    /// yields a fresh Boolean AttributeValue's default.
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
    /// Falls back quietly when unbound: get returns a fresh Object-typed AttributeValue's default,
    /// and set ignores the value.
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
    /// Order matters: the bindings and proxies exist before the subscriptions, so an early event
    /// finds them set. If the client, argument engine or an event source has another type, a cast
    /// throws before any handler is attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule  module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Ellipse) module.Client;
      // Because every accessor null-checks its field, a lookup returning null only leaves that
      // property on its fallback.
      this._Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("c3bb9c7d-906d-46b4-b58b-57088ff422a7"));
      this._LineColor = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("c32c1e12-b30e-4f9b-94a7-04044469a541"));
      this._Visible = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid ("dca03d49-2b00-48ab-b640-f608dc53128f"));
      _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
      _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
      _primitive = (Krug.GraphicEngine.Primitives.Ellipse)  Module.Client.GetEventSourceInstance("_primitive");
      Transformation_LineColor = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_LineColor");
      Transformation_Visibility = (Krug.GraphicEngine.Transformation)  Module.Client.GetEventSourceInstance("Transformation_Visibility");

      Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _StartUserCode();
    }


    /// <summary>
    /// Requires a completed load and may run only once; a repeat call hits the nulled proxy fields
    /// with NullReferenceException.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      // Must precede nulling the proxies; the new delegate matches the subscribed one by its proxy
      // target and OnEvent method.
      Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
      Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
      _OnOnTransformationLineColor_Proxy  = null;
      _OnOnTransformationVisibility_Proxy  = null;
      _primitive  = null;
      Transformation_LineColor  = null;
      Transformation_Visibility  = null;
    }

    /// <summary>
    /// Example: a true Value stores Color.Red and a false one stores Color.Blue, through the
    /// setter, which writes nothing if LineColor is unbound.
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
        // Catching and logging keeps a failure from propagating back to the raising
        // transformation.
        Log.System.TraceData(TraceEventType.Warning, 0, ex);
      }
}

    /// <summary>
    /// Hands FunctionExpression the client's current Visibility, the Value binding object rather
    /// than its bool, a mapping table, the client and a fixed Guid.
    /// </summary>
    private void OnOnTransformationVisibility(object sender, System.EventArgs e)
    {
      try
      {
// The table maps Object inputs to Int32 outputs: false to 0 and true to 1.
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
// Its result is written back through the Primitive base type, replacing the old Visibility.
Krug.GraphicEngine.VisibilityX VisibilityX1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)(Client)).Visibility, _Value, InOutValuePairCollection2, Client, new Guid ("ffb430a9-722a-49fb-9e30-6d4f27056071"));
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
    /// Runs first in _Stop, before any subscription or field is cleared.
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
