/*
 * Attaches a script to a Group client with no bound arguments and no transformation events.
 * _KrugScriptLoad stores the module, casts its client, resolves the "_primitive" event source, and
 * runs the start hook; _Stop runs the stop hook and clears that reference. Exceptions from either
 * hook are logged as warnings and not rethrown.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using SystemEx;
// =====================================
// Resource path: 0DF17E61/Group.cs
namespace Krug3de23d5dfef3409bb02a6fe55b292123 
{
    /// <summary>
    ///  Class that represent y loader for script :3de23d5dfef3409bb02a6fe55b292123
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {

		#region Script loader private fields
        
        /// <summary>
        /// module.Client cast to Group; a client of another type makes load throw
        /// InvalidCastException.
        /// </summary>
        Group Client;
        
        #endregion
        #region Script loader public properties for inner public fields
        #endregion

		#region Script loader implementation

        private ScriptModule Module;

        private Group _primitive;

        /// <summary>
        ///  CatchArguments
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {

            Module = module;
            Client = (Group)module.Client;

            // Cast to Group; a null result passes the cast and is stored as null.
            _primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");


            // Runs after the lookup, so start code can use both Client and _primitive.
            _StartUserCode();

        }

        public void _Stop()
        {
            // The stop hook runs before _primitive is cleared, so it can still reach it.
            _StopUserCode();
            _primitive = null;
        }
        #endregion

        #region User code source
        
        /// <summary>
        ///  User script start code
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
   



            }
            catch (Exception e)
            {
	           // Logged as a Warning with id 0 and swallowed, so load completes.
	           Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        ///  User script stop code
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
   
            }
            catch (Exception e)
            {
	           // Logged and swallowed, so _Stop still clears its reference.
	           Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion
    } //class

} //namespace
