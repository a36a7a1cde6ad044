/*
 * Maps eight module names to factory delegates in a static dictionary. The static constructor
 * fills it once, before first use, and caches each delegate in a matching _ModuleNFactory field.
 * Each delegate returns a new _KrugScriptLoader, typed as object, from the namespace named by its
 * key.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace Engine2a9a392bd202493d9a8ddf08b9e5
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
   /// The ModuleFactories field initializer has already run when this body starts, despite its
   /// later position in the class.
   /// </summary>
   static ScriptAssembly()
   {
     ModuleFactories[@"Krug2a9a392bd202493d9a8ddf08b9e568c8"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Krug2a9a392bd202493d9a8ddf08b9e568c8._KrugScriptLoader()));
     ModuleFactories[@"Krug4c9ba8d5b9c749c1a43a4c7dc33a7545"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Krug4c9ba8d5b9c749c1a43a4c7dc33a7545._KrugScriptLoader()));
     ModuleFactories[@"Krug9baa5a895966438280b4a7b7186703bb"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Krug9baa5a895966438280b4a7b7186703bb._KrugScriptLoader()));
     ModuleFactories[@"Krugfe9b0a54f2c04024bdfce330da5a810d"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Krugfe9b0a54f2c04024bdfce330da5a810d._KrugScriptLoader()));
     // Plain names such as "Melsato" work like the Krug-prefixed keys: invoking the delegate
     // constructs Melsato._KrugScriptLoader.
     ModuleFactories[@"Melsato"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Melsato._KrugScriptLoader()));
     ModuleFactories[@"Solrobex"] = _Module6Factory?? (_Module6Factory = (CreateAction<object>)(()=>new Solrobex._KrugScriptLoader()));
     ModuleFactories[@"Torvevia"] = _Module7Factory?? (_Module7Factory = (CreateAction<object>)(()=>new Torvevia._KrugScriptLoader()));
     ModuleFactories[@"Welbemex"] = _Module8Factory?? (_Module8Factory = (CreateAction<object>)(()=>new Welbemex._KrugScriptLoader()));
   }
  /// <summary>
  /// Lookups are case-sensitive, and readonly does not stop entries from being added or replaced.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
