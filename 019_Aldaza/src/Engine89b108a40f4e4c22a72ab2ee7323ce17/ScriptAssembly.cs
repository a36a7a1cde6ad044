/*
 * Maps module name strings to parameterless factories, each of which builds a fresh
 * _KrugScriptLoader from one script namespace and hands it back typed as object. Nothing here
 * calls the factories; the table is only a lookup that other code reads by key, so a module is
 * reachable by name only if its entry appears below. Most keys equal the namespace they construct,
 * but some hash-style keys point at a differently named namespace:
 * "Kruge27df95dd74d4c11af5db66100ce8d50" builds Solderix's loader, which the key "Solderix" also
 * builds. Likewise "Krug25b54f72364a431f918228a083ea21be" builds Zenriza's loader and
 * "Krug05328123e9fe4d1a83080a24ea0e18c5" builds Syrelix's. The table is built once, when the
 * static class is first touched, and is then shared process-wide.
 */
using System.Collections.Generic;
using Krug.Tools;
using Krug.Tools.Loader;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.Forms;
using Krug.GraphicEngine.Core.Animations;
using Krug.GraphicEngine.Core.Animations.Controllers;
using Krug.GraphicEngine.Primitives.Forms.Controller;
using Krug.GraphicEngine.Primitives.Controllers;
namespace Engine89b108a40f4e4c22a72ab2ee7323ce17 {
    /// <summary>
    /// Being static, the class has no instances and holds no state other than the table. Its static
    /// initializer runs before the first read of ModuleFactories, so all entries exist before any
    /// lookup. If that initializer throws, for instance on a duplicate key, the runtime wraps the
    /// error in a TypeInitializationException. After that, every later access to the class fails
    /// the same way, and loading stays blocked for every module, not just the faulty one.
    /// </summary>
    public static class ScriptAssembly {
        /// <summary>
        /// Built with a collection initializer, which calls Add for each pair, so two entries with
        /// the same key would throw instead of letting the later one win. Two different keys may
        /// still share one loader type, as the Solderix entries do. With no comparer given, keys
        /// match ordinally and case-sensitively, so "aldaza" would not find "Aldaza". A lookup
        /// through the indexer with an unknown key throws KeyNotFoundException, while TryGetValue
        /// returns false. Each factory call runs its lambda again and returns a new loader
        /// instance, so two lookups of the same key yield two separate objects. Callers get object
        /// and must cast to whatever loader type they expect. The readonly modifier only fixes the
        /// reference: code elsewhere can still Add, Remove or replace entries, and since the table
        /// is shared, any such change is seen by every later caller. To register a new module, add
        /// one pair whose key is unique and whose lambda constructs that namespace's
        /// _KrugScriptLoader.
        /// </summary>
        public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>() {
            {"Krug6f904e46c7e34541bebd3d54a0d696fe", () => { return new Krug6f904e46c7e34541bebd3d54a0d696fe._KrugScriptLoader();} }, 
            {"Krug7148940875c44955ad94185af493637f", () => { return new Krug7148940875c44955ad94185af493637f._KrugScriptLoader();} }, 
            {"Krugc5fd2d21650644bd8adad8d967da0e70", () => { return new Krugc5fd2d21650644bd8adad8d967da0e70._KrugScriptLoader();} }, 
            {"Krug96dee0801c614333a6eba00424ed7804", () => { return new Krug96dee0801c614333a6eba00424ed7804._KrugScriptLoader();} }, 
            {"Krug3c5a8c509afd441cba6c54641d16b53f", () => { return new Krug3c5a8c509afd441cba6c54641d16b53f._KrugScriptLoader();} }, 
            {"Krug20b70fc005b64e08b3a6cac29cc5fd5c", () => { return new Krug20b70fc005b64e08b3a6cac29cc5fd5c._KrugScriptLoader();} }, 
            {"Krug6d78f35d6018496fa383425f155e6556", () => { return new Krug6d78f35d6018496fa383425f155e6556._KrugScriptLoader();} }, 
            {"Krugb348a59f35e94edc8aa0637aeb4aa45d", () => { return new Krugb348a59f35e94edc8aa0637aeb4aa45d._KrugScriptLoader();} }, 
            {"Krugdcebbe07d93a410baa6a6a912b433f5a", () => { return new Krugdcebbe07d93a410baa6a6a912b433f5a._KrugScriptLoader();} }, 
            {"Krug2f356f3e154a421faa516bf0ae4034a9", () => { return new Krug2f356f3e154a421faa516bf0ae4034a9._KrugScriptLoader();} }, 
            {"Krug78567f5c7c7149e6b27cf66c7c845767", () => { return new Krug78567f5c7c7149e6b27cf66c7c845767._KrugScriptLoader();} }, 
            {"Krugbbca96592d1b46fda6be880b2a5c0f34", () => { return new Krugbbca96592d1b46fda6be880b2a5c0f34._KrugScriptLoader();} }, 
            {"Krugd9043aa51cd747fb994a105c44200678", () => { return new Krugd9043aa51cd747fb994a105c44200678._KrugScriptLoader();} }, 
            {"Krug5324ba1ec6ff442d958541a0c0bc0e8f", () => { return new Krug5324ba1ec6ff442d958541a0c0bc0e8f._KrugScriptLoader();} }, 
            {"Krugf94f8140d7fb4d98a31c573f199edb60", () => { return new Krugf94f8140d7fb4d98a31c573f199edb60._KrugScriptLoader();} }, 
            {"Krugb3af95c79589405dbd2f25541527bd8d", () => { return new Krugb3af95c79589405dbd2f25541527bd8d._KrugScriptLoader();} }, 
            {"Krug3a730f07c03e4b85845a408ed40aa758", () => { return new Krug3a730f07c03e4b85845a408ed40aa758._KrugScriptLoader();} }, 
            {"Krugdb684494e46f4c80aefe8eaa1e981733", () => { return new Krugdb684494e46f4c80aefe8eaa1e981733._KrugScriptLoader();} }, 
            {"Krug8eede8e471e849d593c8ab8f3f1d68ad", () => { return new Krug8eede8e471e849d593c8ab8f3f1d68ad._KrugScriptLoader();} }, 
            {"Krug68cb915de90e401788315f920ae495e4", () => { return new Krug68cb915de90e401788315f920ae495e4._KrugScriptLoader();} }, 
            {"Kruge27df95dd74d4c11af5db66100ce8d50", () => { return new Solderix._KrugScriptLoader();} }, 
            {"Krug0814cf15c4c94a0aa63fd444bd753c14", () => { return new Krug0814cf15c4c94a0aa63fd444bd753c14._KrugScriptLoader();} }, 
            {"Krugba2499751b34470fa7614f3b1897f335", () => { return new Krugba2499751b34470fa7614f3b1897f335._KrugScriptLoader();} }, 
            {"Krug25b54f72364a431f918228a083ea21be", () => { return new Zenriza._KrugScriptLoader();} }, 
            {"Krugab97fa73c84e4948a81e7ef4716903c0", () => { return new Krugab97fa73c84e4948a81e7ef4716903c0._KrugScriptLoader();} }, 
            {"Krug1a28bb66d03d407e9080e9dfc6986c71", () => { return new Krug1a28bb66d03d407e9080e9dfc6986c71._KrugScriptLoader();} }, 
            {"Krugfde9f61b42a441b283d6ad3c3f0194e4", () => { return new Krugfde9f61b42a441b283d6ad3c3f0194e4._KrugScriptLoader();} }, 
            {"Krug3de23d5dfef3409bb02a6fe55b292123", () => { return new Krug3de23d5dfef3409bb02a6fe55b292123._KrugScriptLoader();} }, 
            {"Krugd79baba9c5a64d01bf85b6c09357c5e0", () => { return new Krugd79baba9c5a64d01bf85b6c09357c5e0._KrugScriptLoader();} }, 
            {"Krug1462bfded34a4ad682acf35535891d2d", () => { return new Krug1462bfded34a4ad682acf35535891d2d._KrugScriptLoader();} }, 
            {"Krug1b33b87f4d6d4b3eac51b911ead03615", () => { return new Krug1b33b87f4d6d4b3eac51b911ead03615._KrugScriptLoader();} }, 
            {"Krug581cd6391d044d9194fa27efb9d439f9", () => { return new Krug581cd6391d044d9194fa27efb9d439f9._KrugScriptLoader();} }, 
            {"Krug7eb4545ba094406894782ba29fe6a2dc", () => { return new Krug7eb4545ba094406894782ba29fe6a2dc._KrugScriptLoader();} }, 
            {"Almeria", () => { return new Almeria._KrugScriptLoader();} }, 
            {"Midafen", () => { return new Midafen._KrugScriptLoader();} }, 
            {"Fenrinor", () => { return new Fenrinor._KrugScriptLoader();} }, 
            {"Rennofen", () => { return new Rennofen._KrugScriptLoader();} }, 
            {"Caldaria", () => { return new Caldaria._KrugScriptLoader();} }, 
            {"Daltarex", () => { return new Daltarex._KrugScriptLoader();} }, 
            {"Aldaza", () => { return new Aldaza._KrugScriptLoader();} }, 
            {"Quareno", () => { return new Quareno._KrugScriptLoader();} }, 
            {"Symetor", () => { return new Symetor._KrugScriptLoader();} }, 
            {"Prilalia", () => { return new Prilalia._KrugScriptLoader();} }, 
            {"Zenvarix", () => { return new Zenvarix._KrugScriptLoader();} }, 
            {"Galvoza", () => { return new Galvoza._KrugScriptLoader();} }, 
            {"Dalnebex", () => { return new Dalnebex._KrugScriptLoader();} }, 
            {"Belmetia", () => { return new Belmetia._KrugScriptLoader();} }, 
            {"Krug2c48abc1b8054ffebbbbb4f9efad0a40", () => { return new Krug2c48abc1b8054ffebbbbb4f9efad0a40._KrugScriptLoader();} }, 
            {"Krug82fc47ea28184809bf2f5b4c2a1d23c9", () => { return new Krug82fc47ea28184809bf2f5b4c2a1d23c9._KrugScriptLoader();} }, 
            {"Krug36969341014f48bfaa6eff98873c16f6", () => { return new Krug36969341014f48bfaa6eff98873c16f6._KrugScriptLoader();} }, 
            {"Krug05328123e9fe4d1a83080a24ea0e18c5", () => { return new Syrelix._KrugScriptLoader();} }, 
            {"Krugcc3612a9436749eb9b83a610234979e3", () => { return new Krugcc3612a9436749eb9b83a610234979e3._KrugScriptLoader();} }, 
            {"Krug7ad868582efb4d9092efaa86531310c7", () => { return new Krug7ad868582efb4d9092efaa86531310c7._KrugScriptLoader();} }, 
            {"Krug11de182d744345d3a5812c600ec85774", () => { return new Krug11de182d744345d3a5812c600ec85774._KrugScriptLoader();} }, 
            {"Krug30798e33a8d947858a1078397ec698f2", () => { return new Krug30798e33a8d947858a1078397ec698f2._KrugScriptLoader();} }, 
            {"Kruge86199b6b00e4819af384df68065a4c2", () => { return new Kruge86199b6b00e4819af384df68065a4c2._KrugScriptLoader();} }, 
            {"Krugd05a9327c2f441faa1d57303ffe13537", () => { return new Krugd05a9327c2f441faa1d57303ffe13537._KrugScriptLoader();} }, 
            {"Krug775f9bd521d44e2f9184e9fcd7979ba8", () => { return new Krug775f9bd521d44e2f9184e9fcd7979ba8._KrugScriptLoader();} }, 
            {"Krug950df280b945478ab7caca52f8d29d97", () => { return new Krug950df280b945478ab7caca52f8d29d97._KrugScriptLoader();} }, 
            {"Krug3434323a637f4bb7b136f56e1dce3b69", () => { return new Krug3434323a637f4bb7b136f56e1dce3b69._KrugScriptLoader();} }, 
            {"Krug01a24c11d18b4ab6b24c7fd3702b78b3", () => { return new Krug01a24c11d18b4ab6b24c7fd3702b78b3._KrugScriptLoader();} }, 
            {"Solretec", () => { return new Solretec._KrugScriptLoader();} }, 
            {"Cyvevia", () => { return new Cyvevia._KrugScriptLoader();} }, 
            {"Quaranex", () => { return new Quaranex._KrugScriptLoader();} }, 
            {"Solderix", () => { return new Solderix._KrugScriptLoader();} }, 
            {"Pellera", () => { return new Pellera._KrugScriptLoader();} }, 
            {"Norrorio", () => { return new Norrorio._KrugScriptLoader();} }, 
            {"Obteria", () => { return new Obteria._KrugScriptLoader();} }, 
            {"Pellavio", () => { return new Pellavio._KrugScriptLoader();} }, 
            {"Jaltezo", () => { return new Jaltezo._KrugScriptLoader();} }, 
            {"Evdaria", () => { return new Evdaria._KrugScriptLoader();} }, 
            {"Mirevel", () => { return new Mirevel._KrugScriptLoader();} }, 
            {"Normerex", () => { return new Normerex._KrugScriptLoader();} }, 
            {"Obdavo", () => { return new Obdavo._KrugScriptLoader();} }, 
            {"Syredor", () => { return new Syredor._KrugScriptLoader();} }, 
            {"Solletor", () => { return new Solletor._KrugScriptLoader();} }, 
            {"Solnelor", () => { return new Solnelor._KrugScriptLoader();} }, 
            {"Norsazo", () => { return new Norsazo._KrugScriptLoader();} }, 
            {"Ralvelio", () => { return new Ralvelio._KrugScriptLoader();} }, 

        };
}
}
