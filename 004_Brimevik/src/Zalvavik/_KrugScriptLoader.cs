/*
 * Simulates two pumping processes on bound script arguments while the Zalvavik module runs. On
 * load, each argument GUID is resolved to a BoundValue, and change notifications are subscribed
 * for the arguments flagged IsStartScript. The start hook then launches two threads. Level moves H
 * up or down depending on Nasos, and switches Nasos on and off at thresholds. Gns runs a timed
 * on/off sequence for HPM5 and Gnasos whenever HPM1 is false. Both threads read and write the
 * arguments through the typed properties and end when the shared isStop flag is set. _Stop sets
 * that flag and then removes the subscriptions.
 */
using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Reflection;
using System.Management;
using System.Management.Instrumentation;
using System.Threading;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;

using Krug.ObjectModel.AlarmServiceInterfaces;

using Krug.ObjectModel.ScriptManaging;

namespace Zalvavik
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        /// <summary>
        /// Each field is null when the argument engine has no bound value for its GUID. The
        /// matching property then falls back to a default read and ignores writes.
        /// </summary>
        BoundValue _H;
        BoundValue _Nasos;
        BoundValue _Gnasos;
        BoundValue _HPM5;
        BoundValue _HPM1;
        /// <summary>
        /// Written by the start and stop hooks and read by both worker threads at the end of each
        /// loop pass. A thread therefore exits only after finishing its current pass.
        /// </summary>
        bool isStop = false;
        #region Arguments
        public int H
        {
            get
            {
                // When the argument is unbound, the getter returns whatever a newly constructed
                // Int32 AttributeValue yields, instead of throwing.
                if (_H == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
                return _H.GetValue().AsInt32;
            }
            set
            {
                // A write to an unbound argument is dropped silently. A write to a bound one goes
                // through SetValue on every assignment, including each increment in Level.
                if (_H != null) _H.SetValue(new AttributeValue((int)value));
            }
        }
        public bool Nasos
        {
            get
            {
                if (_Nasos == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Nasos.GetValue().AsBoolean;
            }
            set
            {
                if (_Nasos != null) _Nasos.SetValue(new AttributeValue((bool)value));
            }
        }
        public bool Gnasos
        {
            get
            {
                if (_Gnasos == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Gnasos.GetValue().AsBoolean;
            }
            set
            {
                if (_Gnasos != null) _Gnasos.SetValue(new AttributeValue((bool)value));
            }
        }
        public bool HPM5
        {
            get
            {
                if (_HPM5 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _HPM5.GetValue().AsBoolean;
            }
            set
            {
                if (_HPM5 != null) _HPM5.SetValue(new AttributeValue((bool)value));
            }
        }
        public bool HPM1
        {
            get
            {
                if (_HPM1 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _HPM1.GetValue().AsBoolean;
            }
            set
            {
                if (_HPM1 != null) _HPM1.SetValue(new AttributeValue((bool)value));
            }
        }
        #endregion

		#region Threads
/// <summary>
/// Each pass reads H and Nasos fresh from the bound values, so changes made outside this script are
/// taken into account. The 60 and 30 thresholds form a hysteresis band: between them, Nasos keeps
/// its previous state.
/// </summary>
void Level()
  {
    while (true)
    {
      // The event is sent on every pass where the condition holds, not only when Nasos changes. In
      // the normal cycle, the decrement on the same pass brings H back to 60, so it fires once per
      // crossing. For example, starting at H=10 with Nasos off, H climbs one step per 800 ms to 61
      // after 51 passes. Nasos then turns on, and H falls back to 60.
      if (H>60) 
        {
          Nasos=true;
          AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",4,500,"Дренажный насос включен");
        
        } 
      if (H<30) 
        {
          Nasos=false;
              AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",4,500,"Дренажный насос выключен");
        }

      // While Nasos is on, H falls one step per 400 ms until the pass that sees 29 switches Nasos
      // off. H then rises one step per 800 ms, so H cycles between 29 and 61.
      if (Nasos) 
      {
        H--;
        Thread.Sleep(400);
      }
      else
      {
        H++;
        Thread.Sleep(800);
      }
      // The flag is checked only after the sleep, so stopping can take up to 800 ms to end this
      // loop.
      if (isStop) break;
    }
  }



/// <summary>
/// HPM1 is only read here and never written by this script, so its value comes from the bound
/// argument. If HPM1 is unbound, the getter's default decides the branch.
/// </summary>
void  Gns()
  {
    while (true)
    {
      // One pass of this branch holds the thread for 1000 + 3000 + 1000 + 20000 = 25000 ms before
      // isStop is checked. A stop request can therefore wait up to 25 s to take effect.
      if (!HPM1) 
         {
        HPM5=true;
            AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",5,700,"Упало давление в системе, HPM5 - вкл");
        Thread.Sleep(1000);
        Gnasos=true;
        AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",4,500,"Жокей-насос - работа");
        Thread.Sleep(3000);
        HPM5=false;
        AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",3,200,"Давление в системе - норма, HPM5 - откл");
        Thread.Sleep(1000);
        Gnasos=false;
        AlarmServiceHelper.SendUserEvent(Client,"Tag","Attribute",4,500,"Жокей-насос - останов");
        Thread.Sleep(20000);
        }
    else 
        {
      // While HPM1 is true, both outputs are forced off every second, which also clears any values
      // written from outside this script.
      HPM5=false; 
      Gnasos=false;
          Thread.Sleep(1000);
        }
      if (isStop) break;
    }
  }
		#endregion

        #region IStandartScript Members
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (ScriptDescriptor) module.Client;
            // The casts require ArgumentEngine to be an ArgumentEngineWithBoundValues, otherwise
            // they throw. A GUID with no bound value leaves its field null.
            _H = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d4e01800-e435-4ff4-b694-33d3832505fe"));
            _Nasos = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c53ef7f7-cd4d-45d1-9f11-b56744bd6680"));
            _Gnasos = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("654eb09f-ad62-4a0b-9192-180ab45a8333"));
            _HPM5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0122373a-fbd7-41f2-9dc6-3aee37aa9ee2"));
            _HPM1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fa0bcf33-f0b7-47bc-a295-a8da508bae75"));
            // A subscription is made only for arguments flagged IsStartScript that have a bound
            // value. _Stop repeats the same checks, so each Advise made here is paired with one
            // Unadvise.
            if ((Module.ArgumentEngine.GetArgument(new Guid("d4e01800-e435-4ff4-b694-33d3832505fe")).IsStartScript) && (_H != null)) _H.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("c53ef7f7-cd4d-45d1-9f11-b56744bd6680")).IsStartScript) && (_Nasos != null)) _Nasos.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("654eb09f-ad62-4a0b-9192-180ab45a8333")).IsStartScript) && (_Gnasos != null)) _Gnasos.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0122373a-fbd7-41f2-9dc6-3aee37aa9ee2")).IsStartScript) && (_HPM5 != null)) _HPM5.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("fa0bcf33-f0b7-47bc-a295-a8da508bae75")).IsStartScript) && (_HPM1 != null)) _HPM1.Advise(this);
            _StartUserCode();
        }

        /// <summary>
        /// The flag is set before the subscriptions are removed. The worker threads are not joined,
        /// so they can still run after this method returns, until each reaches its isStop check.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new Guid("d4e01800-e435-4ff4-b694-33d3832505fe")).IsStartScript) && (_H != null)) _H.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("c53ef7f7-cd4d-45d1-9f11-b56744bd6680")).IsStartScript) && (_Nasos != null)) _Nasos.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("654eb09f-ad62-4a0b-9192-180ab45a8333")).IsStartScript) && (_Gnasos != null)) _Gnasos.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0122373a-fbd7-41f2-9dc6-3aee37aa9ee2")).IsStartScript) && (_HPM5 != null)) _HPM5.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("fa0bcf33-f0b7-47bc-a295-a8da508bae75")).IsStartScript) && (_HPM1 != null)) _HPM1.Unadvise(this);
        }

        void _StartUserCode()
        {
            try
            {

              // Cleared before the threads start, so loading again after a stop lets the new loops
              // run.
              isStop=false;
                // Each thread body catches its own exceptions, because an exception escaping a
                // thread method is not caught by the surrounding try/catch and would end the
                // process. These threads are foreground threads, so they keep the process alive
                // until their loops exit.
                Thread thlev = new Thread(() => { try { Level(); } catch (Exception ex) { Log.System.TraceData(TraceEventType.Warning, 0, ex); } });
                thlev.Start();
                Thread thGns = new Thread(() => { try { Gns(); } catch (Exception ex) { Log.System.TraceData(TraceEventType.Warning, 0, ex); } });
                thGns.Start();

            // These initial values are written after both threads have started. The Level trace
            // starting at H=10 assumes these writes land before the threads' first reads.
            HPM5=false;
            Nasos=false;
      H=10;
      Gnasos=false;




            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        void _StopUserCode()
        {
            try
            {
            // Only sets the flag, which both loops poll. Nothing here waits for them to finish.
            isStop=true;
			}
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Implemented publicly rather than explicitly, as in the other modules. It is invoked for
        /// each argument subscribed through Advise, and any exception from its body is logged as a
        /// warning.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
 		{
           try
           {
           }
           catch (Exception ex)
           {
 			Log.System.TraceData(TraceEventType.Warning, 0, ex);
 		}
		}
        #endregion
    }
}
