/*
 * Loads a script for a group client. It stores the module, casts its client to a group and fetches
 * the event source named _primitive. No events are wired, so _Stop only clears that field.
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

namespace Kruga03c9e843245476497bd8c5c2fcd5138
{
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
  {
    private Krug.GraphicEngine.Group Client;
    private Krug.Tools.Scripting.ScriptModule Module;
    private Krug.GraphicEngine.Group _primitive;

    /// <summary>
    /// Both casts throw InvalidCastException if the client or the named source is not a Group.
    /// </summary>
    public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Group) module.Client;
      _primitive = (Krug.GraphicEngine.Group) Module.Client.GetEventSourceInstance("_primitive");
      _StartUserCode();
    }

    public void _Stop()
    {
      _StopUserCode();
      _primitive = null;
    }

    /// <summary>
    /// With an empty try body, start does no work beyond what load itself does.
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
    /// Called first in _Stop. Exceptions in its try block would be logged as warnings.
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
