/*
 * Registers one name in ModuleFactories when the static constructor runs, mapped to a cached
 * delegate that builds a new _KrugScriptLoader from the namespace with that same name.
 */
using System.Collections.Generic;
using Krug.Tools;
namespace Engine558508162c644406a35453ea1d91
{
 public static class ScriptAssembly
 {
   private static CreateAction<object> _Module1Factory;
   static ScriptAssembly()
   {
     ModuleFactories[@"Krug558508162c644406a35453ea1d919d4f"] = _Module1Factory?? (_Module1Factory = (CreateAction<object>)(()=>new Krug558508162c644406a35453ea1d919d4f._KrugScriptLoader()));
   }
  public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
 }
}
