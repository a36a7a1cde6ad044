/*
 * Builds a static table that maps a module key to a factory creating that module's
 * _KrugScriptLoader. The static constructor fills ModuleFactories once, before the class is first
 * used, with 30 entries. Each key is the name of the namespace whose loader type its lambda
 * constructs. A caller looks up a key and invokes the factory, getting a new loader typed as
 * Object on every call. Reading an absent key through the indexer throws KeyNotFoundException,
 * while TryGetValue returns false.
 */
namespace Enginef2cf929b032a4595b7d61a3f180e9dee {
    using System;
    using System.Collections.Generic;
    using Krug.Tools;
    
    
    /// <summary>
    /// Модули сценариев
    /// </summary>
    public static class ScriptAssembly {
        
        /// <summary>
        /// Фабрики объектов сценариев
        /// </summary>
        public static readonly Dictionary<string, CreateAction<Object>> ModuleFactories;
        
        // Static constructors ...
        static ScriptAssembly() {
            // The dictionary is created with the default string comparer, which is ordinal and
            // case-sensitive, so a lookup must match the key exactly: "Brivilix" finds an entry
            // but "brivilix" does not.
            ModuleFactories = new Dictionary<string, CreateAction<Object>>();
            // Entries are set through the indexer rather than Add, so a repeated key would
            // silently replace the earlier factory instead of throwing. Each lambda defers
            // construction until it is invoked.
            ModuleFactories["Krug595f3c63aa4747e6961cab6424b64247"] = () => new Krug595f3c63aa4747e6961cab6424b64247._KrugScriptLoader();
            ModuleFactories["Krug7deb87a667224bf4b5aed6609ca55e38"] = () => new Krug7deb87a667224bf4b5aed6609ca55e38._KrugScriptLoader();
            ModuleFactories["Kruge476ad48d65645b6b0c08678e2428efa"] = () => new Kruge476ad48d65645b6b0c08678e2428efa._KrugScriptLoader();
            ModuleFactories["Dorbeto"] = () => new Dorbeto._KrugScriptLoader();
            ModuleFactories["Renmevel"] = () => new Renmevel._KrugScriptLoader();
            ModuleFactories["Krug8100043b6bfc474298367830ae3ca2a4"] = () => new Krug8100043b6bfc474298367830ae3ca2a4._KrugScriptLoader();
            ModuleFactories["Bridano"] = () => new Bridano._KrugScriptLoader();
            ModuleFactories["Kruge75735dcacf94f7598814cde126670f7"] = () => new Kruge75735dcacf94f7598814cde126670f7._KrugScriptLoader();
            ModuleFactories["Krug1a7f0e11bd734508b0049a2448ba948e"] = () => new Krug1a7f0e11bd734508b0049a2448ba948e._KrugScriptLoader();
            ModuleFactories["Krugc2aadf27257a4f29b440b2dfbc143411"] = () => new Krugc2aadf27257a4f29b440b2dfbc143411._KrugScriptLoader();
            ModuleFactories["Valbera"] = () => new Valbera._KrugScriptLoader();
            ModuleFactories["Calnovik"] = () => new Calnovik._KrugScriptLoader();
            ModuleFactories["Welletra"] = () => new Welletra._KrugScriptLoader();
            ModuleFactories["Zenmetia"] = () => new Zenmetia._KrugScriptLoader();
            ModuleFactories["Rallario"] = () => new Rallario._KrugScriptLoader();
            ModuleFactories["Telretra"] = () => new Telretra._KrugScriptLoader();
            ModuleFactories["Lantedor"] = () => new Lantedor._KrugScriptLoader();
            ModuleFactories["Synelio"] = () => new Synelio._KrugScriptLoader();
            ModuleFactories["Raldador"] = () => new Raldador._KrugScriptLoader();
            ModuleFactories["Soldaria"] = () => new Soldaria._KrugScriptLoader();
            ModuleFactories["Daltenix"] = () => new Daltenix._KrugScriptLoader();
            ModuleFactories["Ixsaro"] = () => new Ixsaro._KrugScriptLoader();
            ModuleFactories["Garvotix"] = () => new Garvotix._KrugScriptLoader();
            ModuleFactories["Lanvoza"] = () => new Lanvoza._KrugScriptLoader();
            ModuleFactories["Valrono"] = () => new Valrono._KrugScriptLoader();
            ModuleFactories["Valtenex"] = () => new Valtenex._KrugScriptLoader();
            ModuleFactories["Brivilix"] = () => new Brivilix._KrugScriptLoader();
            ModuleFactories["Melrevan"] = () => new Melrevan._KrugScriptLoader();
            ModuleFactories["Norlatro"] = () => new Norlatro._KrugScriptLoader();
            // After this last assignment the table is complete. The field is readonly only as a
            // reference, so other code can still add, replace or remove entries later.
            ModuleFactories["Fensaza"] = () => new Fensaza._KrugScriptLoader();
        }
    }
}
