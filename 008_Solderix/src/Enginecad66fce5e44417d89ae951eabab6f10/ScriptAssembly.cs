/*
 * Keeps a process-wide table that turns a module key string into a newly built script loader
 * object. A static constructor fills the table once with a parameterless factory per key. Callers
 * then read the table by key and invoke the factory to get a new loader instance. The table is the
 * only state, and the runtime runs the static constructor before any code can reach the field, so
 * it is filled before the first lookup. Each factory returns its loader typed as object, so
 * callers must cast it to the type they expect.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Krug;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Scripting;
using IAnnotation=Krug.GraphicEngine.Core.IAnnotation;

namespace Enginecad66fce5e44417d89ae951eabab6f10
{
   /// <summary>
   /// Static holder: it cannot be instantiated and has no members besides the table and its
   /// initializer.
   /// </summary>
   public static class ScriptAssembly
   {
      /// <summary>
      /// The readonly modifier only fixes which Dictionary this field points to. Because the field
      /// is public, any caller can still add, replace or remove entries at run time. Keys use the
      /// default string comparer, so matching is ordinal and case-sensitive: "solderix" would not
      /// find the "Solderix" entry. Reading a missing key through the indexer throws
      /// KeyNotFoundException, so callers that may see unknown keys should use TryGetValue. A
      /// Dictionary supports many concurrent readers, but not a writer running alongside them.
      /// </summary>
      public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
      /// <summary>
      /// Runs once per application domain, before the first access to ModuleFactories, so the table
      /// is filled before any lookup. Entries are set through the indexer rather than Add. A
      /// repeated key would therefore replace the earlier factory without throwing, and the last
      /// assignment for a key wins.
      /// </summary>
      static ScriptAssembly()
      {
         // Each lambda captures nothing and constructs a new loader on every call, so two lookups
         // with the same key give two separate objects. The table itself holds no loader instance.
         // Here the key string matches the namespace of the loader class it builds.
         ModuleFactories["Krug6f904e46c7e34541bebd3d54a0d696fe"] = () => new Krug6f904e46c7e34541bebd3d54a0d696fe._KrugScriptLoader();
         ModuleFactories["Krug7148940875c44955ad94185af493637f"] = () => new Krug7148940875c44955ad94185af493637f._KrugScriptLoader();
         ModuleFactories["Krugc5fd2d21650644bd8adad8d967da0e70"] = () => new Krugc5fd2d21650644bd8adad8d967da0e70._KrugScriptLoader();
         ModuleFactories["Krug96dee0801c614333a6eba00424ed7804"] = () => new Krug96dee0801c614333a6eba00424ed7804._KrugScriptLoader();
         ModuleFactories["Krug3c5a8c509afd441cba6c54641d16b53f"] = () => new Krug3c5a8c509afd441cba6c54641d16b53f._KrugScriptLoader();
         ModuleFactories["Krug20b70fc005b64e08b3a6cac29cc5fd5c"] = () => new Krug20b70fc005b64e08b3a6cac29cc5fd5c._KrugScriptLoader();
         ModuleFactories["Krug6d78f35d6018496fa383425f155e6556"] = () => new Krug6d78f35d6018496fa383425f155e6556._KrugScriptLoader();
         ModuleFactories["Krugb348a59f35e94edc8aa0637aeb4aa45d"] = () => new Krugb348a59f35e94edc8aa0637aeb4aa45d._KrugScriptLoader();
         ModuleFactories["Kruge63a0a48b99d41618bc0c4fa795440e4"] = () => new Kruge63a0a48b99d41618bc0c4fa795440e4._KrugScriptLoader();
         ModuleFactories["Krug2f356f3e154a421faa516bf0ae4034a9"] = () => new Krug2f356f3e154a421faa516bf0ae4034a9._KrugScriptLoader();
         ModuleFactories["Krug78567f5c7c7149e6b27cf66c7c845767"] = () => new Krug78567f5c7c7149e6b27cf66c7c845767._KrugScriptLoader();
         ModuleFactories["Krugbbca96592d1b46fda6be880b2a5c0f34"] = () => new Krugbbca96592d1b46fda6be880b2a5c0f34._KrugScriptLoader();
         ModuleFactories["Krugd9043aa51cd747fb994a105c44200678"] = () => new Krugd9043aa51cd747fb994a105c44200678._KrugScriptLoader();
         ModuleFactories["Krug5324ba1ec6ff442d958541a0c0bc0e8f"] = () => new Krug5324ba1ec6ff442d958541a0c0bc0e8f._KrugScriptLoader();
         ModuleFactories["Krugf94f8140d7fb4d98a31c573f199edb60"] = () => new Krugf94f8140d7fb4d98a31c573f199edb60._KrugScriptLoader();
         ModuleFactories["Krugb3af95c79589405dbd2f25541527bd8d"] = () => new Krugb3af95c79589405dbd2f25541527bd8d._KrugScriptLoader();
         ModuleFactories["Krug3a730f07c03e4b85845a408ed40aa758"] = () => new Krug3a730f07c03e4b85845a408ed40aa758._KrugScriptLoader();
         ModuleFactories["Kruge05090c7e6c04a48a65d83c169ef8e3e"] = () => new Kruge05090c7e6c04a48a65d83c169ef8e3e._KrugScriptLoader();
         ModuleFactories["Kruge040ae40b74641aabc64b1f57a60ebe7"] = () => new Kruge040ae40b74641aabc64b1f57a60ebe7._KrugScriptLoader();
         ModuleFactories["Krug68cb915de90e401788315f920ae495e4"] = () => new Krug68cb915de90e401788315f920ae495e4._KrugScriptLoader();
         // Unlike the entries around it, this key does not match the namespace of the class it
         // builds. It returns a Solderix loader, the same type registered under the "Solderix" key
         // further down, so both keys produce instances of one class.
         ModuleFactories["Kruge27df95dd74d4c11af5db66100ce8d50"] = () => new Solderix._KrugScriptLoader();
         ModuleFactories["Krug94af728706e24174aa48d8ff99e29917"] = () => new Krug94af728706e24174aa48d8ff99e29917._KrugScriptLoader();
         ModuleFactories["Krug613bfe89027c42df87788f310bfefa58"] = () => new Krug613bfe89027c42df87788f310bfefa58._KrugScriptLoader();
         ModuleFactories["Krug219cde2d848a402aa036c05ef1c9ecd3"] = () => new Krug219cde2d848a402aa036c05ef1c9ecd3._KrugScriptLoader();
         ModuleFactories["Krugab97fa73c84e4948a81e7ef4716903c0"] = () => new Krugab97fa73c84e4948a81e7ef4716903c0._KrugScriptLoader();
         ModuleFactories["Krug8cd2652194f847daa3585e396127658e"] = () => new Krug8cd2652194f847daa3585e396127658e._KrugScriptLoader();
         ModuleFactories["Kruge1b32380205449fd911c37760bd64271"] = () => new Kruge1b32380205449fd911c37760bd64271._KrugScriptLoader();
         ModuleFactories["Krug3de23d5dfef3409bb02a6fe55b292123"] = () => new Krug3de23d5dfef3409bb02a6fe55b292123._KrugScriptLoader();
         ModuleFactories["Krugd79baba9c5a64d01bf85b6c09357c5e0"] = () => new Krugd79baba9c5a64d01bf85b6c09357c5e0._KrugScriptLoader();
         ModuleFactories["Krug1462bfded34a4ad682acf35535891d2d"] = () => new Krug1462bfded34a4ad682acf35535891d2d._KrugScriptLoader();
         ModuleFactories["Krug1b33b87f4d6d4b3eac51b911ead03615"] = () => new Krug1b33b87f4d6d4b3eac51b911ead03615._KrugScriptLoader();
         ModuleFactories["Krug581cd6391d044d9194fa27efb9d439f9"] = () => new Krug581cd6391d044d9194fa27efb9d439f9._KrugScriptLoader();
         ModuleFactories["Krug7eb4545ba094406894782ba29fe6a2dc"] = () => new Krug7eb4545ba094406894782ba29fe6a2dc._KrugScriptLoader();
         // From here the keys are readable names. Each key still equals the namespace that holds
         // its _KrugScriptLoader, so registering another module takes one line with the key and
         // the matching namespace.
         ModuleFactories["Almeria"] = () => new Almeria._KrugScriptLoader();
         ModuleFactories["Prinenex"] = () => new Prinenex._KrugScriptLoader();
         ModuleFactories["Melravo"] = () => new Melravo._KrugScriptLoader();
         ModuleFactories["Ralrevex"] = () => new Ralrevex._KrugScriptLoader();
         ModuleFactories["Sellano"] = () => new Sellano._KrugScriptLoader();
         ModuleFactories["Dorvevio"] = () => new Dorvevio._KrugScriptLoader();
         ModuleFactories["Privora"] = () => new Privora._KrugScriptLoader();
         ModuleFactories["Quamerex"] = () => new Quamerex._KrugScriptLoader();
         ModuleFactories["Symetor"] = () => new Symetor._KrugScriptLoader();
         ModuleFactories["Evrevex"] = () => new Evrevex._KrugScriptLoader();
         ModuleFactories["Priderex"] = () => new Priderex._KrugScriptLoader();
         ModuleFactories["Galvoza"] = () => new Galvoza._KrugScriptLoader();
         ModuleFactories["Dalnebex"] = () => new Dalnebex._KrugScriptLoader();
         ModuleFactories["Belmetia"] = () => new Belmetia._KrugScriptLoader();
         ModuleFactories["Krug2c48abc1b8054ffebbbbb4f9efad0a40"] = () => new Krug2c48abc1b8054ffebbbbb4f9efad0a40._KrugScriptLoader();
         ModuleFactories["Krug34be43a4cf57418287379130220a1d0e"] = () => new Krug34be43a4cf57418287379130220a1d0e._KrugScriptLoader();
         ModuleFactories["Krug6eda2894fa6c4cd99589bfdb2709b5fc"] = () => new Krug6eda2894fa6c4cd99589bfdb2709b5fc._KrugScriptLoader();
         ModuleFactories["Kruge10536fd408641d9a750fa8a4b37a9f7"] = () => new Kruge10536fd408641d9a750fa8a4b37a9f7._KrugScriptLoader();
         ModuleFactories["Krug4f526b809ac144e0826e3e87c6bd02a4"] = () => new Krug4f526b809ac144e0826e3e87c6bd02a4._KrugScriptLoader();
         ModuleFactories["Krugc0f4b0ad6aab4794bc061030d7c28414"] = () => new Krugc0f4b0ad6aab4794bc061030d7c28414._KrugScriptLoader();
         ModuleFactories["Krug397c83dc6b1a4891ae97470161d2c245"] = () => new Krug397c83dc6b1a4891ae97470161d2c245._KrugScriptLoader();
         ModuleFactories["Krug1229dddf4f4e4186b405526fdc2143b0"] = () => new Krug1229dddf4f4e4186b405526fdc2143b0._KrugScriptLoader();
         ModuleFactories["Kruge86199b6b00e4819af384df68065a4c2"] = () => new Kruge86199b6b00e4819af384df68065a4c2._KrugScriptLoader();
         ModuleFactories["Krugfbfeb38c45c245d79acc745090604a9f"] = () => new Krugfbfeb38c45c245d79acc745090604a9f._KrugScriptLoader();
         ModuleFactories["Kruga01d08c873d94396926fa843ab8d4d5c"] = () => new Kruga01d08c873d94396926fa843ab8d4d5c._KrugScriptLoader();
         ModuleFactories["Krug41f9540bb54c47a8b87581398f4509cc"] = () => new Krug41f9540bb54c47a8b87581398f4509cc._KrugScriptLoader();
         ModuleFactories["Krugd53fb36c6cb24abfbe1cb69f0a6e48a9"] = () => new Krugd53fb36c6cb24abfbe1cb69f0a6e48a9._KrugScriptLoader();
         ModuleFactories["Krug01a24c11d18b4ab6b24c7fd3702b78b3"] = () => new Krug01a24c11d18b4ab6b24c7fd3702b78b3._KrugScriptLoader();
         ModuleFactories["Solretec"] = () => new Solretec._KrugScriptLoader();
         ModuleFactories["Cyvevia"] = () => new Cyvevia._KrugScriptLoader();
         ModuleFactories["Quaranex"] = () => new Quaranex._KrugScriptLoader();
         // Second registration of the Solderix loader type, this time under its plain name. The
         // longer key registered earlier reaches the same type.
         ModuleFactories["Solderix"] = () => new Solderix._KrugScriptLoader();
         ModuleFactories["Pellera"] = () => new Pellera._KrugScriptLoader();
         ModuleFactories["Norrorio"] = () => new Norrorio._KrugScriptLoader();
         ModuleFactories["Obteria"] = () => new Obteria._KrugScriptLoader();
         ModuleFactories["Pellavio"] = () => new Pellavio._KrugScriptLoader();
         ModuleFactories["Jaltezo"] = () => new Jaltezo._KrugScriptLoader();
         ModuleFactories["Evdaria"] = () => new Evdaria._KrugScriptLoader();
         ModuleFactories["Mirevel"] = () => new Mirevel._KrugScriptLoader();
         ModuleFactories["Normerex"] = () => new Normerex._KrugScriptLoader();
         ModuleFactories["Obdavo"] = () => new Obdavo._KrugScriptLoader();
         ModuleFactories["Syredor"] = () => new Syredor._KrugScriptLoader();
         // Last entry. After this line the constructor returns, and the table holds only the keys
         // set above until other code changes it through the public field.
         ModuleFactories["Solletor"] = () => new Solletor._KrugScriptLoader();
      }
   }
}
