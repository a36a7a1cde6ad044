/*
 * Raises a Boolean output, Value8, whenever any of eight Boolean inputs, Value through Value7,
 * reads true, and never lowers it. _KrugScriptLoad stores the module, resolves nine bound values
 * by fixed Guid, and subscribes to each one flagged IsStartScript before running the empty start
 * hook. Every notification re-reads all eight inputs; only a true result writes to Value8. _Stop
 * runs the empty stop hook and then unsubscribes under the same checks, and it dereferences
 * Module, so it depends on a prior load.
 */
namespace Krugd2bc0d9018bd4865a35c348b5c1dc8c7 {
  using System;
  using System.Diagnostics;
  using Krug.Tools;
  using Krug.Tools.Binding;
  using Krug.Tools.FuncEval;
  using Krug.Tools.Logging;
  using Krug.Tools.Scripting;
  using Krug.Tools.Scripting.Arguments;
  using Krug.Tools.Collections;
  using Krug.ObjectModel;
  using Krug.ObjectModel.ScriptManaging;
  using Krug.ObjectModel.AlarmServiceInterfaces;
  
  /// <summary>
  /// As a MarshalByRefObject, an instance is used by reference when it is reached from another
  /// application domain.
  /// </summary>
  public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript {
    /// <summary>
    /// Client is taken from module.Client at load; nothing else in this class reads it.
    /// </summary>
    private ScriptDescriptor Client;
    private ScriptModule Module;
    private BoundValue _Value;
    private BoundValue _Value1;
    private BoundValue _Value2;
    private BoundValue _Value3;
    private BoundValue _Value4;
    private BoundValue _Value5;
    private BoundValue _Value6;
    private BoundValue _Value7;
    /// <summary>
    /// This is the output binding. If the lookup returns null, the Value8 setter discards writes
    /// and the getter returns the fallback.
    /// </summary>
    private BoundValue _Value8;
    public bool Value {
      get {
        // If the binding is missing, the getter returns AsBoolean of a new Boolean AttributeValue
        // instead of reading. Value1 to Value8 all follow this pattern.
        if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean;;
      }
    }
    public bool Value1 {
      get {
        if(_Value1==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value1.GetValue().AsBoolean;;
      }
    }
    public bool Value2 {
      get {
        if(_Value2==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value2.GetValue().AsBoolean;;
      }
    }
    public bool Value3 {
      get {
        if(_Value3==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value3.GetValue().AsBoolean;;
      }
    }
    public bool Value4 {
      get {
        if(_Value4==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value4.GetValue().AsBoolean;;
      }
    }
    public bool Value5 {
      get {
        if(_Value5==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value5.GetValue().AsBoolean;;
      }
    }
    public bool Value6 {
      get {
        if(_Value6==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value6.GetValue().AsBoolean;;
      }
    }
    public bool Value7 {
      get {
        if(_Value7==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value7.GetValue().AsBoolean;;
      }
    }
    public bool Value8 {
      get {
        if(_Value8==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value8.GetValue().AsBoolean;;
      }
      // This is the only setter. It wraps the bool in a new AttributeValue and writes it only when
      // a binding exists.
      set { if(_Value8!=null) _Value8.SetValue(new AttributeValue(value)); }
    }
    public void _KrugScriptLoad(ScriptModule module)
    {
    Module=module;
     Client=(ScriptDescriptor)module.Client;
      // If the engine is not an ArgumentEngineWithBoundValues, this cast throws and the load stops
      // before any subscription is made.
      _Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("01e5b74b1b03468ebb3fd38cd0bb6237"));
      _Value1 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("5d06a2f3e9d64122b29529ba6c9be1a0"));
      _Value2 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("1eacf5ec97eb44c28ea872b56d679105"));
      _Value3 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("53f1c64a212f479697133d32d4b64afa"));
      _Value4 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("094f503b6dc547f6a7117a14bb0441ab"));
      _Value5 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("47a6ab7c786f4ce6918341c12b327383"));
      _Value6 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("3c29d766320c45098def6d54dbd35ffa"));
      _Value7 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("76ffe08baf3e445399b40ac12c252914"));
      _Value8 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("26e39057fbc14469a9131807a35c3e1a"));
      // An input is subscribed only when its argument is flagged IsStartScript and its binding
      // exists. An unsubscribed input is still read inside OnAttributeChanged but does not cause a
      // recomputation itself.
      if(Module.ArgumentEngine.GetArgument(new Guid("01e5b74b1b03468ebb3fd38cd0bb6237")).IsStartScript && _Value != null) _Value.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("5d06a2f3e9d64122b29529ba6c9be1a0")).IsStartScript && _Value1 != null) _Value1.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("1eacf5ec97eb44c28ea872b56d679105")).IsStartScript && _Value2 != null) _Value2.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("53f1c64a212f479697133d32d4b64afa")).IsStartScript && _Value3 != null) _Value3.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("094f503b6dc547f6a7117a14bb0441ab")).IsStartScript && _Value4 != null) _Value4.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("47a6ab7c786f4ce6918341c12b327383")).IsStartScript && _Value5 != null) _Value5.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("3c29d766320c45098def6d54dbd35ffa")).IsStartScript && _Value6 != null) _Value6.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("76ffe08baf3e445399b40ac12c252914")).IsStartScript && _Value7 != null) _Value7.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("26e39057fbc14469a9131807a35c3e1a")).IsStartScript && _Value8 != null) _Value8.Advise(this);
      // The start hook runs after all subscriptions are made.
      _StartUserCode();
    }
    public void _Stop()
    {
      // The stop hook runs before the unsubscribes, and each unsubscribe repeats its load-time
      // check.
      _StopUserCode();
      if(Module.ArgumentEngine.GetArgument(new Guid("01e5b74b1b03468ebb3fd38cd0bb6237")).IsStartScript && _Value != null) _Value.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("5d06a2f3e9d64122b29529ba6c9be1a0")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("1eacf5ec97eb44c28ea872b56d679105")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("53f1c64a212f479697133d32d4b64afa")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("094f503b6dc547f6a7117a14bb0441ab")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("47a6ab7c786f4ce6918341c12b327383")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("3c29d766320c45098def6d54dbd35ffa")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("76ffe08baf3e445399b40ac12c252914")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("26e39057fbc14469a9131807a35c3e1a")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
    }
    /// <summary>
    /// The try body is empty; an exception here would be traced as a Warning through Log.System
    /// rather than propagated.
    /// </summary>
    private void _StartUserCode()
    {
      try {
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
    private void _StopUserCode()
    {
      try {
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
    /// <summary>
    /// Sender is ignored, so every notification re-evaluates all eight inputs the same way.
    /// </summary>
    public void OnAttributeChanged(BoundValue sender)
    {
      try {
        // By De Morgan's law, this is Value || Value1 || ... || Value7. For example, if only
        // Value5 is true, the result is true and Value8 is written true.
        if(!(!this.Value && !this.Value1 && !this.Value2 && !this.Value3 && !this.Value4 && !this.Value5 && !this.Value6 && !this.Value7))
        {
            {
              // There is no else branch, so when all eight inputs read false nothing is written
              // and Value8 keeps its earlier value.
              this.Value8 = true;
            }
        }
      } catch(Exception e) {
        // An exception from the reads or the write is logged as a warning and swallowed.
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
  }
}
