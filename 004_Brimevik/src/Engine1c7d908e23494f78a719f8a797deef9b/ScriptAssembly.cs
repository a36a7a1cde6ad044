/*
 * Maps module names to factories that take no arguments and each return a new _KrugScriptLoader
 * from the namespace with the same name. The host can then create a script module instance by
 * looking up its key in ModuleFactories.
 */
using System.Collections.Generic;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
namespace Engine1c7d908e23494f78a719f8a797deef9b
{
 public static class ScriptAssembly
 {
   private static CreateAction<object> _Module1Factory;
   private static CreateAction<object> _Module2Factory;
   private static CreateAction<object> _Module3Factory;
   private static CreateAction<object> _Module4Factory;
   private static CreateAction<object> _Module5Factory;
   static ScriptAssembly()
   {
     // The initializer of ModuleFactories runs before this constructor body even though it is
     // declared below, so the dictionary already exists here. Each cache field is still null at
     // this point, so ?? builds each lambda once and stores it in its field.
     ModuleFactories[@"Zalvavik"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Zalvavik._KrugScriptLoader()));
     ModuleFactories[@"Krugd520215f0d524a62838a7513121ed18a"] = _Module2Factory?? (_Module2Factory = (CreateAction<object>)(()=>new Krugd520215f0d524a62838a7513121ed18a._KrugScriptLoader()));
     ModuleFactories[@"Quadedex"] = _Module3Factory?? (_Module3Factory = (CreateAction<object>)(()=>new Quadedex._KrugScriptLoader()));
     ModuleFactories[@"Fennefen"] = _Module4Factory?? (_Module4Factory = (CreateAction<object>)(()=>new Fennefen._KrugScriptLoader()));
     ModuleFactories[@"Brimevik"] = _Module5Factory?? (_Module5Factory = (CreateAction<object>)(()=>new Brimevik._KrugScriptLoader()));
   }
  /// <summary>
  /// Assigning through the indexer replaces an existing key instead of throwing. Keys use the
  /// default case-sensitive string comparer, so a lookup must match the module name exactly.
  /// </summary>
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
