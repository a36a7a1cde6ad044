/*
 * Sends one alarm-service event on each change notification, carrying the current Name text and a
 * code chosen by a Boolean input: 23 when Value reads true, 24 when it reads false. Load resolves
 * both bound values by Guid and subscribes to each one flagged IsStartScript. _Stop runs the empty
 * stop hook and then unsubscribes with the same checks.
 */
namespace Krug461b29dbdb4b4b3c82cac06f2df3f32b {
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
  
  public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript {
    private ScriptDescriptor Client;
    private ScriptModule Module;
    private BoundValue _Name;
    private BoundValue _Value;
    /// <summary>
    /// Name is only read in this class. Without a binding, reads fall back to a new String
    /// AttributeValue and writes are dropped.
    /// </summary>
    public string Name {
      get {
        if(_Name==null) return new AttributeValue(AttributeValue.TypeCode.String).AsString; else return _Name.GetValue().AsString;;
      }
      set { if(_Name!=null) _Name.SetValue(new AttributeValue(value)); }
    }
    public bool Value {
      get {
        if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean;;
      }
    }
    public void _KrugScriptLoad(ScriptModule module)
    {
    Module=module;
     Client=(ScriptDescriptor)module.Client;
      _Name = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("cf04e453b0cb42e788917b89947056b4"));
      _Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("b37ac7b5ab6f42f7ab90dfe0c8ebbdcd"));
      // If Name itself is flagged, a change to Name alone also sends an event, and the code still
      // follows Value's current state.
      if(Module.ArgumentEngine.GetArgument(new Guid("cf04e453b0cb42e788917b89947056b4")).IsStartScript && _Name != null) _Name.Advise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("b37ac7b5ab6f42f7ab90dfe0c8ebbdcd")).IsStartScript && _Value != null) _Value.Advise(this);
      _StartUserCode();
    }
    public void _Stop()
    {
      _StopUserCode();
      if(Module.ArgumentEngine.GetArgument(new Guid("cf04e453b0cb42e788917b89947056b4")).IsStartScript && _Name != null) _Name.Unadvise(this);
      if(Module.ArgumentEngine.GetArgument(new Guid("b37ac7b5ab6f42f7ab90dfe0c8ebbdcd")).IsStartScript && _Value != null) _Value.Unadvise(this);
    }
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
    /// Sender is not checked, so whichever subscribed value changed, exactly one event goes out per
    /// notification.
    /// </summary>
    public void OnAttributeChanged(BoundValue sender)
    {
      try {
        if(this.Value)
        {
            {
              // Client, the ScriptDescriptor cast at load, is passed as the source, and the third
              // argument is always string.Empty. A throw from SendEvent is logged as a warning.
              AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 23);
            }
        }
        else
        {
            {
              AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 24);
            }
        }
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
  }
}
