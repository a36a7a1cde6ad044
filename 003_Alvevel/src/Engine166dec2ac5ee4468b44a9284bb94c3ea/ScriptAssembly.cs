/*
 * Keeps one shared table that maps a script module's name to a factory that builds that module's
 * _KrugScriptLoader. The static constructor fills the table once, on the first use of the class,
 * with one Add per module. Each value is a parameterless anonymous delegate that runs new on the
 * matching loader type only when it is invoked, so nothing is built at registration time. Callers
 * look a name up in ModuleFactories and invoke the delegate they get back. Every invocation yields
 * a separate object. All callers share the table through the public static field, and nothing in
 * this class removes or replaces entries after startup.
 */
namespace Engine166dec2ac5ee4468b44a9284bb94c3ea {
    using System.Collections.Generic;
    using Krug.Tools;
    
    
    /// <summary>
    /// Being static, the class has no instances, and all its state lives in the single static
    /// field. Its only roles are holding the name-to-factory table and running that table's
    /// one-time setup.
    /// </summary>
    public static class ScriptAssembly {
        
        /// <summary>
        /// Module factories that create the _KrugScriptLoader instance of each script module, keyed by module name.
        /// </summary>
        public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object> >();
        
        /// <summary>
        /// Runs at most once, on first access to ScriptAssembly, after the field initializer has
        /// already created the empty dictionary. Threads that reach the class meanwhile wait until
        /// it finishes. Each Add throws ArgumentException if its key is already present. An
        /// exception that escapes a static constructor leaves the type unusable, so every later
        /// access to ScriptAssembly throws TypeInitializationException. A new module entry
        /// therefore needs a name that no other Add in this block uses.
        /// </summary>
        static ScriptAssembly() {
            {
                // Keys use the default string comparer, which is ordinal and case-sensitive, so a
                // lookup for "renmevel" or "RENMEVEL" would not find this entry. The delegate
                // captures no variables and builds the loader only when it is called, not when it
                // is added here.
                ModuleFactories.Add("Renmevel", delegate () {
                        return new Renmevel._KrugScriptLoader();
                    });
                // Each call to this factory creates a new loader rather than returning a cached
                // one. So two lookups of "Bridano" that each invoke the delegate produce two
                // distinct instances, and any state held by one is not seen by the other.
                ModuleFactories.Add("Bridano", delegate () {
                        return new Bridano._KrugScriptLoader();
                    });
                ModuleFactories.Add("Dorbeto", delegate () {
                        return new Dorbeto._KrugScriptLoader();
                    });
                ModuleFactories.Add("Drareren", delegate () {
                        return new Drareren._KrugScriptLoader();
                    });
                // The table has no default or fallback entry. Reading an unregistered name through
                // the dictionary indexer throws KeyNotFoundException, while TryGetValue returns
                // false, so callers must handle names that are not listed here.
                ModuleFactories.Add("Ixvatra", delegate () {
                        return new Ixvatra._KrugScriptLoader();
                    });
                ModuleFactories.Add("Zenraren", delegate () {
                        return new Zenraren._KrugScriptLoader();
                    });
                ModuleFactories.Add("Garvemex", delegate () {
                        return new Garvemex._KrugScriptLoader();
                    });
                ModuleFactories.Add("Lanrilin", delegate () {
                        return new Lanrilin._KrugScriptLoader();
                    });
                ModuleFactories.Add("Cynerel", delegate () {
                        return new Cynerel._KrugScriptLoader();
                    });
                ModuleFactories.Add("Quareria", delegate () {
                        return new Quareria._KrugScriptLoader();
                    });
                // "Quadetor", "Quadarel", "Quaretor" and "Quareria" differ by only a few letters.
                // Lookup matches the exact string, so each is a separate key, and a misspelled
                // name never falls back to a near match.
                ModuleFactories.Add("Quadetor", delegate () {
                        return new Quadetor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Belderix", delegate () {
                        return new Belderix._KrugScriptLoader();
                    });
                ModuleFactories.Add("Rennoria", delegate () {
                        return new Rennoria._KrugScriptLoader();
                    });
                ModuleFactories.Add("Cysanor", delegate () {
                        return new Cysanor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Rallator", delegate () {
                        return new Rallator._KrugScriptLoader();
                    });
                ModuleFactories.Add("Obletro", delegate () {
                        return new Obletro._KrugScriptLoader();
                    });
                ModuleFactories.Add("Valviren", delegate () {
                        return new Valviren._KrugScriptLoader();
                    });
                ModuleFactories.Add("Nornevex", delegate () {
                        return new Nornevex._KrugScriptLoader();
                    });
                ModuleFactories.Add("Dravemex", delegate () {
                        return new Dravemex._KrugScriptLoader();
                    });
                // Here the key and the namespace qualifier it constructs are written with the same
                // text. With long names like this one, copy the text exactly when adding or
                // renaming a module, because a single differing character gives a separate key and
                // leaves the intended name unmatched.
                ModuleFactories.Add("Krug04302280eb4c4b56ac114a1c0dbf5bed", delegate () {
                        return new Krug04302280eb4c4b56ac114a1c0dbf5bed._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug3555ef2fbe734c7c8a2ae92163e55b54", delegate () {
                        return new Krug3555ef2fbe734c7c8a2ae92163e55b54._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug537de53398fd49f48889531a38a09828", delegate () {
                        return new Krug537de53398fd49f48889531a38a09828._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug4105ce17ff284793bc6afa75e9581031", delegate () {
                        return new Krug4105ce17ff284793bc6afa75e9581031._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugde8c409a5dfb429eac554b9481856276", delegate () {
                        return new Krugde8c409a5dfb429eac554b9481856276._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugad2a74d8cfc94da6b47b086fa31bf38b", delegate () {
                        return new Krugad2a74d8cfc94da6b47b086fa31bf38b._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug492fb9d5dee4485584e7e703540bc711", delegate () {
                        return new Krug492fb9d5dee4485584e7e703540bc711._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugaea0e434e9cf4fb9aff6c7428415ce45", delegate () {
                        return new Krugaea0e434e9cf4fb9aff6c7428415ce45._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug76bb51ad59cf4e0ea56199da93a19494", delegate () {
                        return new Krug76bb51ad59cf4e0ea56199da93a19494._KrugScriptLoader();
                    });
                // Dictionary documents no enumeration order, so code that walks ModuleFactories
                // should not assume it follows the order of these Add calls. The order here
                // matters only when a key repeats: the later of the two Add calls is the one that
                // throws.
                ModuleFactories.Add("Krug92b5ebc4a69a4ebc8bdd7e0dfcd28fa5", delegate () {
                        return new Krug92b5ebc4a69a4ebc8bdd7e0dfcd28fa5._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugac023c228a534aaf9809c80426c3289b", delegate () {
                        return new Krugac023c228a534aaf9809c80426c3289b._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugb5c3eea646b74a28bfd8d1aadbab9b1b", delegate () {
                        return new Krugb5c3eea646b74a28bfd8d1aadbab9b1b._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug0e1cf4ed9cff4988a8cea1bf53b972e4", delegate () {
                        return new Krug0e1cf4ed9cff4988a8cea1bf53b972e4._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug53d0945fc62148cfa407400cc71d6719", delegate () {
                        return new Krug53d0945fc62148cfa407400cc71d6719._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugc71343e9409d4f9285b5860545439d99", delegate () {
                        return new Krugc71343e9409d4f9285b5860545439d99._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug4ecfba2902f84ae19d190f1670a22212", delegate () {
                        return new Krug4ecfba2902f84ae19d190f1670a22212._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugfba2ef586a744e5ab210b1cf0a5582ef", delegate () {
                        return new Krugfba2ef586a744e5ab210b1cf0a5582ef._KrugScriptLoader();
                    });
                // Short names and long Krug-prefixed names share one table and one key space. The
                // prefix gets no special handling; it is simply part of the string key.
                ModuleFactories.Add("Quadarel", delegate () {
                        return new Quadarel._KrugScriptLoader();
                    });
                ModuleFactories.Add("Pelrolor", delegate () {
                        return new Pelrolor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Solralin", delegate () {
                        return new Solralin._KrugScriptLoader();
                    });
                ModuleFactories.Add("Quaretor", delegate () {
                        return new Quaretor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Quatanix", delegate () {
                        return new Quatanix._KrugScriptLoader();
                    });
                ModuleFactories.Add("Alvevel", delegate () {
                        return new Alvevel._KrugScriptLoader();
                    });
                ModuleFactories.Add("Jalvador", delegate () {
                        return new Jalvador._KrugScriptLoader();
                    });
                ModuleFactories.Add("Galbenix", delegate () {
                        return new Galbenix._KrugScriptLoader();
                    });
                ModuleFactories.Add("Syvotec", delegate () {
                        return new Syvotec._KrugScriptLoader();
                    });
                ModuleFactories.Add("Renmezo", delegate () {
                        return new Renmezo._KrugScriptLoader();
                    });
                ModuleFactories.Add("Syrelix", delegate () {
                        return new Syrelix._KrugScriptLoader();
                    });
                ModuleFactories.Add("Selbebex", delegate () {
                        return new Selbebex._KrugScriptLoader();
                    });
                ModuleFactories.Add("Talmevel", delegate () {
                        return new Talmevel._KrugScriptLoader();
                    });
                ModuleFactories.Add("Evdero", delegate () {
                        return new Evdero._KrugScriptLoader();
                    });
                ModuleFactories.Add("Lanneria", delegate () {
                        return new Lanneria._KrugScriptLoader();
                    });
                ModuleFactories.Add("Lorlelia", delegate () {
                        return new Lorlelia._KrugScriptLoader();
                    });
                ModuleFactories.Add("Fenvalor", delegate () {
                        return new Fenvalor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Zenmetec", delegate () {
                        return new Zenmetec._KrugScriptLoader();
                    });
                // Where a module adds to the table does not affect lookup speed, because
                // Dictionary finds an entry by the hash of its key, not by its position.
                ModuleFactories.Add("Krug278e94bd927e48649dfe82d860ae7516", delegate () {
                        return new Krug278e94bd927e48649dfe82d860ae7516._KrugScriptLoader();
                    });
                ModuleFactories.Add("Kruge9784edc47784ca4b9917938a479e87e", delegate () {
                        return new Kruge9784edc47784ca4b9917938a479e87e._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug1f4206ad166a49c6b3de1efaaceb795d", delegate () {
                        return new Krug1f4206ad166a49c6b3de1efaaceb795d._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug18b28cb438c349ec9ba61f5845b258b2", delegate () {
                        return new Krug18b28cb438c349ec9ba61f5845b258b2._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugdfb6196fea5045cbbe4f4fca60e3660b", delegate () {
                        return new Krugdfb6196fea5045cbbe4f4fca60e3660b._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugb63775a3b1ed41189418d7b464f3c413", delegate () {
                        return new Krugb63775a3b1ed41189418d7b464f3c413._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugf7f4fb0ca70b4f23a6bea6152ec77986", delegate () {
                        return new Krugf7f4fb0ca70b4f23a6bea6152ec77986._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug5f13c267befd48dba0f144e53cbefbee", delegate () {
                        return new Krug5f13c267befd48dba0f144e53cbefbee._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug1ee7ed95eef3464ab8c50a9a6deaa9ae", delegate () {
                        return new Krug1ee7ed95eef3464ab8c50a9a6deaa9ae._KrugScriptLoader();
                    });
                // The field is readonly, but readonly only fixes the field's reference, not the
                // dictionary's contents. Any code that can see ModuleFactories can still call Add
                // or Remove on it after this constructor has run.
                ModuleFactories.Add("Dortetor", delegate () {
                        return new Dortetor._KrugScriptLoader();
                    });
                ModuleFactories.Add("Solrilio", delegate () {
                        return new Solrilio._KrugScriptLoader();
                    });
                ModuleFactories.Add("Prirotro", delegate () {
                        return new Prirotro._KrugScriptLoader();
                    });
                ModuleFactories.Add("Veldetia", delegate () {
                        return new Veldetia._KrugScriptLoader();
                    });
                ModuleFactories.Add("Norlenex", delegate () {
                        return new Norlenex._KrugScriptLoader();
                    });
                ModuleFactories.Add("Talvotec", delegate () {
                        return new Talvotec._KrugScriptLoader();
                    });
                // New entries can go anywhere in this block. What matters is that the key is
                // unique and the delegate constructs the intended module's loader type.
                ModuleFactories.Add("Krug2dacd838f7e44e1da9b5be3d8533779f", delegate () {
                        return new Krug2dacd838f7e44e1da9b5be3d8533779f._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug5ac16eb3011e4831b9c6141617ec5f76", delegate () {
                        return new Krug5ac16eb3011e4831b9c6141617ec5f76._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug131a93fb96d24f659a1fd977e01e8f52", delegate () {
                        return new Krug131a93fb96d24f659a1fd977e01e8f52._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krugcc611e4601c241d69e6d8461c85e2b9b", delegate () {
                        return new Krugcc611e4601c241d69e6d8461c85e2b9b._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug27b503e1af4f45d79aaf7780acd261c5", delegate () {
                        return new Zaltara._KrugScriptLoader();
                    });
                ModuleFactories.Add("Krug68e2b14b18914679ac9376405466a2a5", delegate () {
                        return new Krug68e2b14b18914679ac9376405466a2a5._KrugScriptLoader();
                    });
                ModuleFactories.Add("Kruga37c47cc108a4dcc8afe6979f29bd6e7", delegate () {
                        return new Kruga37c47cc108a4dcc8afe6979f29bd6e7._KrugScriptLoader();
                    });
                // This is the last registration; once this Add returns, the constructor ends and
                // the table is complete for lookups. The block holds 77 Add calls in total, one
                // per key.
                ModuleFactories.Add("Fensaza", delegate () {
                        return new Fensaza._KrugScriptLoader();
                    });
            }
        }
    }
}
