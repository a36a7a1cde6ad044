/*
 * Connects to an ellipse primitive and resolves a boolean bound argument, but attaches no event
 * handler, so nothing reacts to that argument here. Load caches the module and client, looks up
 * the binding by Guid, fetches the client's "_primitive" event source and runs the start hook;
 * _Stop runs the stop hook and clears that reference.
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

namespace Krugab97fa73c84e4948a81e7ef4716903c0
{
  public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
  {
    
    #region Field Declarations
    private global::Krug.GraphicEngine.Primitives.Ellipse Client;
    private ScriptModule Module;
    private global::Krug.GraphicEngine.Primitives.Ellipse _primitive;
    private Krug.Tools.Binding.BoundValue _Value;
    #endregion

    #region Property definitions

    public bool Value
    {
      set
      {
        // Writes are ignored when the Guid had no binding.
        if (_Value != null)
          _Value.SetValue(new AttributeValue(value));
      }
      get
      {
        // An unbound Value reads as the default of a fresh Boolean AttributeValue.
        if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
        else
        return this._Value.GetValue().AsBoolean;
      }
    }
    #endregion
    /// <summary>
    /// The casts throw if the client is not an Ellipse or if the engine lacks bound values, and
    /// nothing here catches it.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      this.Client = (global::Krug.GraphicEngine.Primitives.Ellipse)module.Client;
      this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("669d6b4a-01b3-401c-a7a0-0db545473362"));
      this._primitive = (global::Krug.GraphicEngine.Primitives.Ellipse)this.Module.Client.GetEventSourceInstance("_primitive");
      this._StartUserCode();
    }

    public void _Stop()
    {
      this._StopUserCode();
      this._primitive = null;
    }

    private void _StartUserCode()
    {
      try
      {
        #region Start User Code
        #endregion
      }
      catch (Exception e)
      {
        // Exceptions from the start region are logged as warnings, so load still completes.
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
        // Failures in the stop region are logged, and _Stop goes on to clear its reference.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

  }
}
