/*
 * Attaches a straight-line script module to its client without wiring any events. _KrugScriptLoad
 * casts the module's client and fetches the instance named "_primitive" before running the start
 * hook. _Stop runs the stop hook first and then drops the primitive reference.
 */
namespace Krugafef66cab5114d73abe313568e4522ec
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.StrightLine Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.GraphicEngine.Primitives.StrightLine _primitive;
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    // The cast through object is checked at run time, so a client that is not a StrightLine throws
    // InvalidCastException and the start hook never runs.
    Client = (Krug.GraphicEngine.Primitives.StrightLine)(object)module.Client;
    _primitive = (Krug.GraphicEngine.Primitives.StrightLine)(object)module.Client.GetEventSourceInstance("_primitive");
    _StartUserCode();
    }
  public void _Stop ()
    {
    _StopUserCode();
    _primitive = null;
    }
  private void _StartUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_1)
      {
      // Exceptions are logged at warning level with event id 0 and do not escape the load.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_1)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_1);
      }
    }
  }
}
