/*
 * Sets one Boolean output, Value8, to the logical OR of eight Boolean inputs, Value through
 * Value7. _KrugScriptLoad stores the module, looks up nine bound values by fixed Guid, and
 * subscribes this object to each one whose argument is flagged IsStartScript. It then runs the
 * empty start hook. Every change notification re-reads all eight inputs and writes the result to
 * Value8. _Stop runs the empty stop hook first and then unsubscribes using the same checks. It
 * dereferences Module, so it depends on _KrugScriptLoad having run.
 */
namespace Krug2691a3444afc4d0bacab77063cc0c660 {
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
  
  /// <summary>
  /// Deriving from MarshalByRefObject means a caller in another application domain works with this
  /// instance by reference rather than with a copy.
  /// </summary>
  public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript {
    /// <summary>
    /// Cast from module.Client at load; this class does not read it anywhere else.
    /// </summary>
    private ScriptDescriptor Client;
    private ScriptModule Module;
    /// <summary>
    /// Each handle stays null when GetBoundValue returns null for its Guid, and every property
    /// getter and the setter test for that before touching it.
    /// </summary>
    private BoundValue _Value;
    private BoundValue _Value1;
    private BoundValue _Value2;
    private BoundValue _Value3;
    private BoundValue _Value4;
    private BoundValue _Value5;
    private BoundValue _Value6;
    private BoundValue _Value7;
    private BoundValue _Value8;
    public bool Value {
      get {
        // With no binding the getter does not read anything: it returns AsBoolean of a newly built
        // Boolean AttributeValue. Value1 to Value8 repeat the same fallback.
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
      // Value8 is the only writable property; if its binding is missing, the write is dropped
      // without any error.
      set { if(_Value8!=null) _Value8.SetValue(new AttributeValue(value)); }
    }
    public void _KrugScriptLoad(ScriptModule module)
    {
    Module=module;
     Client=(ScriptDescriptor)module.Client;
      // The cast to ArgumentEngineWithBoundValues throws InvalidCastException if the engine is of
      // another type, which ends the load before any subscription is made.
      _Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("e5fbaccf8e2f4af485e7c6f77adbf8c3"));
      _Value1 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("3d291a5eabc348fc91bd149e55429c51"));
      _Value2 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("ec7aba2d65524f79867244081f59a026"));
      _Value3 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("735f5665367f436c81515fb144b54375"));
      _Value4 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("6d03379e19d14f58a760f8cd7e105a42"));
      _Value5 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("1b0fde7f932540249edb013c509022db"));
      _Value6 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("5bbc93b3e80f4f0899f941ed3fada649"));
      _Value7 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("ad8358e9eaf149468d838b865fe58538"));
      _Value8 = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("9799c7ce3a874f169ca26bf0074a085a"));
      // Subscription needs both the argument's IsStartScript flag and a non-null binding. An input
      // that fails either test can still be read through its property, but this object is not
      // subscribed to its changes here.
      if(Module.ArgumentEngine.GetArgument(new Guid("e5fbaccf8e2f4af485e7c6f77adbf8c3")).IsStartScript && _Value != null) _Value.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("3d291a5eabc348fc91bd149e55429c51")).IsStartScript && _Value1 != null) _Value1.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("ec7aba2d65524f79867244081f59a026")).IsStartScript && _Value2 != null) _Value2.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("735f5665367f436c81515fb144b54375")).IsStartScript && _Value3 != null) _Value3.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("6d03379e19d14f58a760f8cd7e105a42")).IsStartScript && _Value4 != null) _Value4.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("1b0fde7f932540249edb013c509022db")).IsStartScript && _Value5 != null) _Value5.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("5bbc93b3e80f4f0899f941ed3fada649")).IsStartScript && _Value6 != null) _Value6.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("ad8358e9eaf149468d838b865fe58538")).IsStartScript && _Value7 != null) _Value7.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("9799c7ce3a874f169ca26bf0074a085a")).IsStartScript && _Value8 != null) _Value8.Advise(this);
      // The start hook runs only after all subscriptions are in place.
      _StartUserCode();
    }
    public void _Stop()
    {
      // The unsubscribe checks below repeat the load-time conditions, so each bound value is
      // unadvised under the same test that advised it.
      _StopUserCode();
      if(Module.ArgumentEngine.GetArgument(new Guid("e5fbaccf8e2f4af485e7c6f77adbf8c3")).IsStartScript && _Value != null) _Value.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("3d291a5eabc348fc91bd149e55429c51")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("ec7aba2d65524f79867244081f59a026")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("735f5665367f436c81515fb144b54375")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("6d03379e19d14f58a760f8cd7e105a42")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("1b0fde7f932540249edb013c509022db")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("5bbc93b3e80f4f0899f941ed3fada649")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("ad8358e9eaf149468d838b865fe58538")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("9799c7ce3a874f169ca26bf0074a085a")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
    }
    private void _StartUserCode()
    {
      // The try body is empty; any exception here would be traced as a Warning through Log.System
      // instead of reaching the host.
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
    /// The sender is ignored: the output is recomputed from all eight inputs, so the result does
    /// not depend on which input changed.
    /// </summary>
    public void OnAttributeChanged(BoundValue sender)
    {
      try {
        // By De Morgan's law, !(!a && ... && !h) equals a || ... || h. For example, if only Value3
        // is true, the inner AND is false, the condition is true, and Value8 becomes true. If all
        // eight are false, Value8 becomes false. An unbound input contributes its getter's
        // fallback value.
        if(!(!this.Value && !this.Value1 && !this.Value2 && !this.Value3 && !this.Value4 && !this.Value5 && !this.Value6 && !this.Value7))
        {
            {
              this.Value8 = true;
            }
        }
        else
        {
            {
              this.Value8 = false;
            }
        }
      } catch(Exception e) {
        // An exception from any read or from the write is logged as a warning and swallowed, so a
        // failed pass leaves Value8 unchanged.
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
  }
}
