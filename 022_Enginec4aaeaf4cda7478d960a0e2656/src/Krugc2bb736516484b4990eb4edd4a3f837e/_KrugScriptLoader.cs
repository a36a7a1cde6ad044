/*
 * Loads a script whose client is a straight line primitive. It stores the module, casts the client
 * and fetches the event source named _primitive as the same type. No events are hooked, so _Stop
 * only clears that reference.
 */
using System;

using dword = System.UInt32;
using float32 = System.Single;
using float64 = System.Double;
using int8 = System.SByte;
using uint8 = System.Byte;
using int16 = System.Int16;
using uint16 = System.UInt16;
using int32 = System.Int32;
using uint32 = System.UInt32;
using int64 = System.Int64;
using uint64 = System.UInt64;

namespace Krugc2bb736516484b4990eb4edd4a3f837e
{
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
  {
    private Krug.GraphicEngine.Primitives.StrightLine Client;
    private Krug.Tools.Scripting.ScriptModule Module;
    private Krug.GraphicEngine.Primitives.StrightLine _primitive;

    /// <summary>
    /// Throws InvalidCastException if the client or the _primitive source is not a StrightLine.
    /// </summary>
    public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.StrightLine) module.Client;
      _primitive = (Krug.GraphicEngine.Primitives.StrightLine) Module.Client.GetEventSourceInstance("_primitive");
      _StartUserCode();
    }

    public void _Stop()
    {
      _StopUserCode();
      _primitive = null;
    }

    /// <summary>
    /// Its try block is empty, so starting adds no behaviour beyond load.
    /// </summary>
    private void _StartUserCode()
    {
      try
      {
      }
      catch (System.Exception e)
      {
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }

    /// <summary>
    /// Runs first in _Stop. Exceptions in its try block would be logged as warnings.
    /// </summary>
    private void _StopUserCode()
    {
      try
      {
      }
      catch (System.Exception e)
      {
        Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
      }
    }
  }
}
