/*
 * Maps script namespace names to factories that each build a new _KrugScriptLoader of that
 * namespace. The static constructor fills ModuleFactories once; a caller looks a name up and
 * invokes the delegate to get a fresh loader typed as object.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace EngineDalnolix
{
 public static class ScriptAssembly
 {
   private static CreateAction<object> _Module1Factory;
   private static CreateAction<object> _Module2Factory;
   private static CreateAction<object> _Module3Factory;
   private static CreateAction<object> _Module4Factory;
   private static CreateAction<object> _Module5Factory;
   private static CreateAction<object> _Module6Factory;
   private static CreateAction<object> _Module7Factory;
   private static CreateAction<object> _Module8Factory;
   /// <summary>
   /// Uses the dictionary indexer, so a repeated key would replace the earlier factory instead of
   /// throwing.
   /// </summary>
   static ScriptAssembly()
   {
     // Each cache field is still null here, so ?? creates the lambda once, stores it and adds it.
     ModuleFactories[@"Dalnolix"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Dalnolix._KrugScriptLoader()));
     ModuleFactories[@"Evlanex"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Evlanex._KrugScriptLoader()));
     ModuleFactories[@"Krug480dc42620c64898a5fed70cb8eb27b9"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Krug480dc42620c64898a5fed70cb8eb27b9._KrugScriptLoader()));
     ModuleFactories[@"Krug7e7ce4e4fc594720a074553e96d469cc"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Krug7e7ce4e4fc594720a074553e96d469cc._KrugScriptLoader()));
     ModuleFactories[@"Krugb080d47fb20644fcb6970a6da4ebc09b"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Krugb080d47fb20644fcb6970a6da4ebc09b._KrugScriptLoader()));
     ModuleFactories[@"Krugbc8675b48a394f5ead6859d38e1d0bef"] = _Module6Factory?? (_Module6Factory = (CreateAction<object>)(()=>new Krugbc8675b48a394f5ead6859d38e1d0bef._KrugScriptLoader()));
     ModuleFactories[@"Krugdec3a8e3d0854ac29d2cb7a261b357aa"] = _Module7Factory?? (_Module7Factory = (CreateAction<object>)(()=>new Krugdec3a8e3d0854ac29d2cb7a261b357aa._KrugScriptLoader()));
     ModuleFactories[@"Melravo"] = _Module8Factory?? (_Module8Factory = (CreateAction<object>)(()=>new Melravo._KrugScriptLoader()));
   }
  /// <summary>
  /// Though declared after the constructor, C# runs static field initializers before the static
  /// constructor body, so this dictionary exists when it is filled.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
