/*
 * Ties a script to its ScriptModule. Loading casts the module client and the "_primitive" event
 * source to Primitive and then runs the start hook. Stopping runs the stop hook and then clears
 * _primitive. Both hooks log exceptions as warnings instead of rethrowing them.
 */
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;

namespace Krugba45fd163d6e49ef8b26bf03936e697d
{
  public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
  {
    private Krug.GraphicEngine.Primitive Client;
    private ScriptModule Module;
    private Krug.GraphicEngine.Primitive _primitive;

    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitive)module.Client;
      // This cast can throw outside the hook's try, which aborts the load before _StartUserCode
      // runs.
      _primitive = (Krug.GraphicEngine.Primitive)Module.Client.GetEventSourceInstance("_primitive");
      _StartUserCode();
    }

    public void _Stop()
    {
      _StopUserCode();
      _primitive = null;
    }

    private void _StartUserCode()
    {
      try
      {
        //{{CodeTextBegin
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        // The exception is traced at Warning with id 0 and then dropped.
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
    }

    private void _StopUserCode()
    {
      try
      {
        //{{CodeTextBegin
        //}}CodeTextEnd
      }
      catch (Exception ex)
      {
        Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
      }
    }
  }
}
