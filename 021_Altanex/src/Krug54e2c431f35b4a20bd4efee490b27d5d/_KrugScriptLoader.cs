/*
 * Plays a wave file once per second while a Boolean input is true. The start hook sets a
 * System.Timers.Timer to a 1000 ms interval and attaches OnSoundTimer, but does not start the
 * timer. A true notification starts the timer and a false one stops it. Each tick builds the file
 * path and plays it asynchronously through winmm PlaySound. _Stop halts the timer and detaches the
 * handler before unsubscribing the input.
 */
namespace Krug54e2c431f35b4a20bd4efee490b27d5d {
  using System;
  using System.Diagnostics;
  using System.IO;
  using Krug.Tools;
  using Krug.Tools.Binding;
  using Krug.Tools.FuncEval;
  using Krug.Tools.Logging;
  using Krug.Tools.Scripting;
  using Krug.Tools.Scripting.Arguments;
  using Krug.Tools.Collections;
  using Krug.ObjectModel;
  using Krug.ObjectModel.ScriptManaging;
  using System.Runtime.InteropServices;
  
  public sealed class _KrugScriptLoader: MarshalByRefObject, IValueChangedCallback, IStandartScript {
    private ScriptDescriptor Client;
    private ScriptModule Module;
    private BoundValue _Value;
    /// <summary>
    /// Starts as Sound.wav, but each true notification sets it to Pik.wav before starting the
    /// timer, and nothing sets it back.
    /// </summary>
    private string fileName="Sound.wav";
    /// <summary>
    /// Without a SynchronizingObject, Elapsed fires on a thread-pool thread, so OnSoundTimer runs
    /// apart from the notification thread.
    /// </summary>
    private System.Timers.Timer soundTimer=new System.Timers.Timer();
    public bool Value {
      get {
        if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean;;
      }
    }
    /// <summary>
    /// Only SND_FILENAME and SND_ASYNC are combined below; the other members are not used in this
    /// class.
    /// </summary>
    public enum SoundFlags : int { SND_SYNC = 0x0000, SND_ASYNC = 0x0001, SND_NODEFAULT = 0x0002, SND_MEMORY = 0x0004, SND_LOOP = 0x0008, SND_NOSTOP = 0x0010, SND_NOWAIT = 0x00002000, SND_ALIAS = 0x00010000, SND_ALIAS_ID = 0x00110000, SND_FILENAME = 0x00020000, SND_RESOURCE = 0x00040004 }
    
    [DllImport("winmm.dll", SetLastError = true)]
    static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);
    private void OnSoundTimer(object sender, System.Timers.ElapsedEventArgs e)
    {
      // The path is rebuilt on every tick: the %SharedProjectItems% macro is expanded, then
      // fileName is appended. If the macro expands to D, the path is D followed by Pik.wav after a
      // true notification.
      string s=PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
      s=Path.Combine(s,fileName);
      // SND_ASYNC makes the call return without waiting for playback, so the timer thread is not
      // held for the length of the clip.
      PlaySound(s, (UIntPtr)0, (uint) (SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC));
    }
    public void _KrugScriptLoad(ScriptModule module)
    {
    Module=module;
     Client=(ScriptDescriptor)module.Client;
      _Value = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0b36f4f00be9bed889c234786"));
      if(Module.ArgumentEngine.GetArgument(new Guid("4034feb0b36f4f00be9bed889c234786")).IsStartScript && _Value != null) _Value.Advise(this);
      _StartUserCode();
    }
    public void _Stop()
    {
      _StopUserCode();
      if(Module.ArgumentEngine.GetArgument(new Guid("4034feb0b36f4f00be9bed889c234786")).IsStartScript && _Value != null) _Value.Unadvise(this);
    }
    private void _StartUserCode()
    {
      try {
        soundTimer.Interval=1000;
        // The handler is attached here, but the timer stays stopped until OnAttributeChanged sees
        // a true input.
        soundTimer.Elapsed+=new System.Timers.ElapsedEventHandler(OnSoundTimer);
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
    private void _StopUserCode()
    {
      try {
        soundTimer.Stop();
        // Removing through a new delegate works because delegates built over the same target and
        // method compare equal, so the handler attached at start is detached.
        soundTimer.Elapsed-=new System.Timers.ElapsedEventHandler(OnSoundTimer);
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
    public void OnAttributeChanged(BoundValue sender)
    {
      try {
        if(this.Value)
        {
            {
              fileName="Pik.wav";
              // Start only enables the timer, so the first sound plays one interval, 1000 ms,
              // after the true notification. Repeated true notifications do not add extra ticks.
              soundTimer.Start();
            }
        }
        else
        {
            {
              // Stopping prevents further ticks; a sound already started asynchronously is not
              // stopped here.
              soundTimer.Stop();
            }
        }
      } catch(Exception e) {
        Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
      }
    }
  }
}
