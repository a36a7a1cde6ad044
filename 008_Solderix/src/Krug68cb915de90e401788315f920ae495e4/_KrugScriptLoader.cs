/*
 * Rewrites a rectangle's Height each time its Height transformation fires, feeding a float bound
 * argument through an algorithm from the graphic engine. _KrugScriptLoad caches the module and
 * client, resolves the argument by Guid, obtains the transformation from the client's event
 * sources and subscribes via an EventProxy; _Stop runs the stop hook and detaches. The handler
 * builds a table of two input/output pairs and passes it, with the current height, the binding and
 * the client, to AlgorithmBasicTransformSingle.FunctionExpressionAnalog. It stores the double
 * result as the new height.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventBasedScripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.BoundScripting;
using Krug.Tools.Scripting.ContextBasedScripting;
using Krug.Tools.Logging;
using Krug.Tools.Plugger.Algorithm;
using Krug.Tools.Plugger;
using Krug.GraphicEngine.Algorithms;
using XGraphics;
using XGraphics.Imaging;

namespace Krug68cb915de90e401788315f920ae495e4
{
  public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
  {
    
    #region Field Declarations
    private global::Krug.GraphicEngine.Primitives.Rectangle Client;
    private ScriptModule Module;
    private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationHeight_Proxy;
    private global::Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private global::Krug.GraphicEngine.Transformation Transformation_Height;
    private Krug.Tools.Binding.BoundValue _Value;
    #endregion

    #region Property definitions

    public float Value
    {
      set
      {
        if (_Value != null)
          _Value.SetValue(new AttributeValue(value));
      }
      get
      {
        // Without a binding, the getter returns the default of a fresh Single AttributeValue.
        if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;
        else
        return this._Value.GetValue().AsSingle;
      }
    }
    #endregion
    /// <summary>
    /// The casts throw, and nothing here catches it, if the client is not a Rectangle or if the
    /// argument engine is not an ArgumentEngineWithBoundValues.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      this.Client = (global::Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e1f93a26-7777-4a53-b687-9445c71e195c"));
      this._OnOnTransformationHeight_Proxy = new EventProxy(this.OnOnTransformationHeight);
      this._primitive = (global::Krug.GraphicEngine.Primitives.Rectangle)this.Module.Client.GetEventSourceInstance("_primitive");
      this.Transformation_Height = (global::Krug.GraphicEngine.Transformation)this.Module.Client.GetEventSourceInstance("Transformation_Height");
      this.Transformation_Height.OnTransformation += new EventHandler(this._OnOnTransformationHeight_Proxy.OnEvent);
      this._StartUserCode();
    }

    public void _Stop()
    {
      this._StopUserCode();
      // A new delegate over the stored proxy compares equal to the one added at load, so this
      // removes it. It must run before the proxy is nulled.
      this.Transformation_Height.OnTransformation -= new EventHandler(this._OnOnTransformationHeight_Proxy.OnEvent);
      this._OnOnTransformationHeight_Proxy = null;
      this._primitive = null;
      this.Transformation_Height = null;
    }

    #region Event handler
    private void OnOnTransformationHeight(object sender, EventArgs e)
    {
      try
      {
        
        
        double value;
        
        // The pair collection is rebuilt on every event rather than kept between calls.
        InOutValuePairCollection _AlgoPairs12754f1624cd4041a73d6c4ac2e62737 = new InOutValuePairCollection();
        
        // Inputs are Object-typed values holding boxed ints, while outputs are Double-typed.
        AttributeValue _in286b6957c8e14f51b3241320726310fd = new AttributeValue(AttributeValue.TypeCode.Object);
        _in286b6957c8e14f51b3241320726310fd.AsObject = 1;
        AttributeValue _outbb26791b6ffc44b8b106bc29dd00946b = new AttributeValue(AttributeValue.TypeCode.Double);
        _outbb26791b6ffc44b8b106bc29dd00946b.AsDouble = 53;
        // First pair: input 1 with output 53. The second pair below pairs input 10 with output
        // 563.
        _AlgoPairs12754f1624cd4041a73d6c4ac2e62737.Add(new InOutValuePair(_in286b6957c8e14f51b3241320726310fd, _outbb26791b6ffc44b8b106bc29dd00946b));
        
        AttributeValue _inb4fe106f91774bb8be0b7ca669999a8a = new AttributeValue(AttributeValue.TypeCode.Object);
        _inb4fe106f91774bb8be0b7ca669999a8a.AsObject = 10;
        AttributeValue _outbf6be87dc2604463abad461c5dce578c = new AttributeValue(AttributeValue.TypeCode.Double);
        _outbf6be87dc2604463abad461c5dce578c.AsDouble = 563;
        _AlgoPairs12754f1624cd4041a73d6c4ac2e62737.Add(new InOutValuePair(_inb4fe106f91774bb8be0b7ca669999a8a, _outbf6be87dc2604463abad461c5dce578c));
        
        // The BoundValue object itself is passed, not the float read through the Value property.
        // How the pairs shape the result is decided inside FunctionExpressionAnalog.
        value = AlgorithmBasicTransformSingle.FunctionExpressionAnalog((float)this.Client.Height,this._Value,_AlgoPairs12754f1624cd4041a73d6c4ac2e62737,this.Client, new Guid("ce5d0bce-4873-436a-8067-c5dc8a692dbf"));
        
        // The double is narrowed to float. If anything above throws, this line is skipped and
        // Height keeps its previous value.
        this.Client.Height = (float)value;
      }
      catch (Exception exc)
      {
        // The exception is logged as a warning with id 0 and not rethrown to the code that raised
        // the transformation.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
      }
    }
    #endregion

    private void _StartUserCode()
    {
      try
      {
        #region Start User Code
        #endregion
      }
      catch (Exception e)
      {
        // Errors from code in the start region are logged, so load still returns normally.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

    private void _StopUserCode()
    {
      try
      {
        #region Stop User Code
        #endregion
      }
      catch (Exception e)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

  }
}
