/*
 * Registers a factory for each script module, keyed by the module's name string, so a caller can
 * create a script instance from that name alone. The static constructor fills the table once,
 * before the class is first used. Each factory builds a new _KrugScriptLoader from its own
 * namespace every time it is invoked.
 */
namespace Engine9b4d2ba1566645c39a34973a3dd5d87e {
    using System.Collections.Generic;
    public static class ScriptAssembly {
        /// <summary>
        /// The dictionary is public and writable, so entries can be added or replaced after static
        /// initialisation. Indexing it with a name that was never registered throws
        /// KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<string, Krug.Tools.CreateAction<object>> ModuleFactories = new Dictionary<string, Krug.Tools.CreateAction<object>>();
        static ScriptAssembly() {
            ModuleFactories["Krug54e5ee70699e47dfb663833b828423d7"] = delegate() {
                return new Krug54e5ee70699e47dfb663833b828423d7._KrugScriptLoader();
            };
            ModuleFactories["Krug41b64756e9524cd0b09299e06b7d16b4"] = delegate() {
                return new Krug41b64756e9524cd0b09299e06b7d16b4._KrugScriptLoader();
            };
            ModuleFactories["Krug4f6d32aa885947a884a58499d6352eb3"] = delegate() {
                return new Krug4f6d32aa885947a884a58499d6352eb3._KrugScriptLoader();
            };
            ModuleFactories["Krugc0cdf69cd9c346b288c5d783b2005633"] = delegate() {
                return new Krugc0cdf69cd9c346b288c5d783b2005633._KrugScriptLoader();
            };
            ModuleFactories["Krug74a286ac71a44b14951070c19c212d67"] = delegate() {
                return new Krug74a286ac71a44b14951070c19c212d67._KrugScriptLoader();
            };
            ModuleFactories["Krugfbbb66ba9ddd4beebdbe0d44178c86c4"] = delegate() {
                return new Krugfbbb66ba9ddd4beebdbe0d44178c86c4._KrugScriptLoader();
            };
            ModuleFactories["Krug621b2c3c22f045c4823dca982b29306e"] = delegate() {
                return new Krug621b2c3c22f045c4823dca982b29306e._KrugScriptLoader();
            };
        }
    }
}
