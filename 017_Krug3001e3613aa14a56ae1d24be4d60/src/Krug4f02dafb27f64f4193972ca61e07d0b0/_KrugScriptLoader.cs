/*
 * Attaches a rectangle script module to its client without wiring any events. _KrugScriptLoad
 * casts the module's client and fetches the instance named "_primitive", then runs the start hook.
 * _Stop runs the stop hook and then releases the primitive.
 */
namespace Krug4f02dafb27f64f4193972ca61e07d0b0
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject
  {
  private Krug.GraphicEngine.Primitives.Rectangle Client;
  private Krug.Tools.Scripting.ScriptModule Module;
  private Krug.GraphicEngine.Primitives.Rectangle _primitive;
  public void _KrugScriptLoad (Krug.Tools.Scripting.ScriptModule module)
    {
    Module = module;
    // The cast through object is checked at run time, so a client that is not a Rectangle throws
    // InvalidCastException before the start hook runs.
    Client = (Krug.GraphicEngine.Primitives.Rectangle)(object)module.Client;
    _primitive = (Krug.GraphicEngine.Primitives.Rectangle)(object)module.Client.GetEventSourceInstance("_primitive");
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
    catch (System.Exception _XfgEx_0)
      {
      // Exceptions are traced as warnings with event id 0 and are not rethrown to the caller of
      // _KrugScriptLoad.
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  private void _StopUserCode ()
    {
    try
      {
      }
    catch (System.Exception _XfgEx_0)
      {
      Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0, _XfgEx_0);
      }
    }
  }
}
