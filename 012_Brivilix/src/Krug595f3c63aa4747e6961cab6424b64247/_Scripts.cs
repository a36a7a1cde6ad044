/*
 * Defines script loaders for graphic primitives, each a sealed class in its own namespace
 * implementing IStandartScript with the same lifecycle. A host calls _KrugScriptLoad with a
 * ScriptModule. The loader stores the module, casts its Client to the primitive type it expects,
 * fetches the "_primitive" event source from that client, and then runs its start hook. _Stop runs
 * the stop hook and then drops the primitive reference. Both hooks wrap their bodies in a try that
 * logs any exception as a warning and swallows it. Deriving from MarshalByRefObject lets callers
 * in another application domain use a loader through a proxy.
 */
namespace Krug595f3c63aa4747e6961cab6424b64247 {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Группа (Blue)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Group Client;
        
        /// <summary>
        /// Module is assigned first during load, and _Stop never clears it, so the loader keeps the
        /// module referenced after stopping. Client also stays set.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Group _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            // The module has to be stored before the _primitive lookup, because that lookup reads
            // the client back through this.Module rather than through the parameter.
            this.Module = module;
            // This explicit cast turns the module's client into a Group. A client of another type
            // makes the cast throw before any hook runs, and a null client is stored as null.
            this.Client = ((global::Krug.GraphicEngine.Group)(module.Client));
            // This fetches the event source registered under "_primitive" on the same client and
            // casts it to Group as well, so Client and _primitive share one static type.
            this._primitive = ((global::Krug.GraphicEngine.Group)(this.Module.Client.GetEventSourceInstance("_primitive")));
            // The start hook runs only after Module, Client and _primitive have all been assigned,
            // so start code can rely on them.
            this._StartUserCode();
        }
        
        public void _Stop() {
            // The stop hook runs before _primitive is cleared, so stop code can still reach the
            // primitive. Swapping these two lines would hand it a null.
            this._StopUserCode();
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            // Any exception raised inside this try is caught below, so _KrugScriptLoad returns
            // normally even when start code fails.
            try {
            }
            catch (Exception e) {
                // The exception object is written to Log.System at Warning level with event id 0,
                // and it is not rethrown.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            // This mirrors the start hook: a failure here is caught, so _Stop still goes on to
            // clear _primitive.
            try {
            }
            catch (Exception e) {
                // The logging matches the start hook, Warning with event id 0, so a start failure
                // and a stop failure differ only in the logged exception itself.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Krug7deb87a667224bf4b5aed6609ca55e38 {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Эллипс (Panel)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Ellipse Client;
        
        /// <summary>
        /// This loader follows the same lifecycle as the Group loader above, but both Client and
        /// _primitive are typed Ellipse.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Ellipse _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // The client must be an Ellipse here. Giving this loader a client of any other type
            // makes the cast throw, and the start hook never runs.
            this.Client = ((global::Krug.GraphicEngine.Primitives.Ellipse)(module.Client));
            // The "_primitive" event source is cast to Ellipse too, so it must be of that type as
            // well.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Ellipse)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // _primitive is cleared after the stop hook. A second _Stop call would run the hook
            // again with _primitive already null.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // A failure in start code is logged as a warning and swallowed, so loading still
                // completes.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Kruge476ad48d65645b6b0c08678e2428efa {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Окружность (Light green)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Ellipse Client;
        
        /// <summary>
        /// The field types match the previous Ellipse loader. The two loaders differ only in
        /// namespace, and the namespace is what ModuleFactories selects them by.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Ellipse _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((global::Krug.GraphicEngine.Primitives.Ellipse)(module.Client));
            // Both casts target Ellipse, so this loader accepts the same client and event source
            // types as the previous one.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Ellipse)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // _primitive is the only field reset on stop. Module and Client keep their values.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // Exceptions from stop code land in the catch below, not here. This catch covers
                // only the start hook.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Dorbeto {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Спрайт (Panel)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Image Client;
        
        /// <summary>
        /// Module is kept for the whole lifetime of this Image-typed loader. Only _primitive is
        /// released by _Stop.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Image _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // The client is cast to Image. Passing an Ellipse or Group client makes this line
            // throw.
            this.Client = ((global::Krug.GraphicEngine.Primitives.Image)(module.Client));
            // The "_primitive" lookup goes through this.Module, which was assigned two lines
            // earlier, so the order of these assignments matters.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Image)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // This runs after the stop hook has finished or its exception has been logged, so the
            // reference is dropped either way.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // The warning is recorded and execution continues past the try, so the caller of
                // _KrugScriptLoad sees no exception from start code.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Renmevel {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Изображение (Panel)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Image Client;
        
        /// <summary>
        /// This loader is again Image-typed and has the same fields and order of calls as the one
        /// before it.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Image _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // Module.Client must be an Image. A null client passes the cast and is stored as null.
            this.Client = ((global::Krug.GraphicEngine.Primitives.Image)(module.Client));
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Image)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // Stop code has already run by this point, so nothing in this loader reads _primitive
            // after it is cleared.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // Event id 0 and Warning level are fixed, so the logged exception is the only
                // detail in the entry.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Krug8100043b6bfc474298367830ae3ca2a4 {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Метка (Green)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Group Client;
        
        /// <summary>
        /// This loader returns to the Group type used by the first loader, with the same three
        /// fields.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Group _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // The cast requires a Group client. Any other primitive type makes load throw before
            // the start hook.
            this.Client = ((global::Krug.GraphicEngine.Group)(module.Client));
            this._primitive = ((global::Krug.GraphicEngine.Group)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // Clearing _primitive does not touch Client, which still refers to the same client
            // object.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // Start failures are logged, not rethrown, so a faulty hook cannot abort loading.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Bridano {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Текст (Panel)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Image Client;
        
        /// <summary>
        /// This is another Image-typed loader. Its load and stop sequence matches every other
        /// loader defined here.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Image _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((global::Krug.GraphicEngine.Primitives.Image)(module.Client));
            // The event source fetched here must also be an Image, or the cast throws before the
            // start hook runs.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Image)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // This assignment runs after the stop hook even when that hook threw, because the hook
            // catches its own exceptions.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // The exception is logged as a warning, and the method returns normally.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Kruge75735dcacf94f7598814cde126670f7 {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Текстовое поле (4 LinesColor)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.Image Client;
        
        /// <summary>
        /// This is an Image-typed loader, so both its fields hold Image references once loading
        /// succeeds.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.Image _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((global::Krug.GraphicEngine.Primitives.Image)(module.Client));
            // Module must already be set, because this lookup reads this.Module.Client rather than
            // the method's parameter.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.Image)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // Stop code runs first and can still use _primitive; the reference is dropped
            // afterwards.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                // A stop failure is logged as a warning, and _Stop goes on to null _primitive.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Krug1a7f0e11bd734508b0049a2448ba948e {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Микроконтроллер (Panel)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Group Client;
        
        /// <summary>
        /// This loader uses the Group type again, so its client and primitive must both be Group
        /// instances.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Group _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((global::Krug.GraphicEngine.Group)(module.Client));
            // This uses the same lookup and cast as the other Group loaders, and the result is
            // stored only after the cast succeeds.
            this._primitive = ((global::Krug.GraphicEngine.Group)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // After this runs, _primitive is null while Module and Client remain set. A later load
            // would overwrite all three.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                // Exceptions from stop code stop here, so the caller of _Stop never sees them.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}

namespace Krugc2aadf27257a4f29b440b2dfbc143411 {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Scripting;
    using Krug.Tools.Logging;
    
    
    /// <summary>
    /// Линия (Gray)
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
        
        /// <summary>
        /// Шаблон для кода сценариев графического примитива
        /// Щелкните ПКМ по графическому примитиву в браузере проекта
        /// и выберите "Сценарии..."
        /// </summary>
        private global::Krug.GraphicEngine.Primitives.StrightLine Client;
        
        /// <summary>
        /// The last loader is typed StrightLine, and Client and _primitive both use that type.
        /// </summary>
        private ScriptModule Module;
        
        ///<summary>
        ///Примитив
        ///</summary>
        private global::Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        // Methods ...
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // The client must be a StrightLine. Any other type makes the cast throw, and load ends
            // without running the start hook.
            this.Client = ((global::Krug.GraphicEngine.Primitives.StrightLine)(module.Client));
            // The "_primitive" event source must be a StrightLine as well for the cast to succeed.
            this._primitive = ((global::Krug.GraphicEngine.Primitives.StrightLine)(this.Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        
        public void _Stop() {
            this._StopUserCode();
            // _primitive is nulled only after stop code has run, as in every loader here.
            this._primitive = null;
        }
        
        private void _StartUserCode() {
            try {
            }
            catch (Exception e) {
                // A start failure is logged at Warning with id 0 and swallowed.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode() {
            try {
            }
            catch (Exception e) {
                // A stop failure is handled the same way, so _Stop always reaches the line that
                // clears _primitive.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
