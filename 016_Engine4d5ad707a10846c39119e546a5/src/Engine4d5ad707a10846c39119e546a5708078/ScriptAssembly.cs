/*
 * Maps each script module key to a factory delegate, held in a static dictionary that the static
 * constructor fills before the class is first used. Invoking a delegate builds a new
 * _KrugScriptLoader from that key's namespace and returns it typed as Object, so each call yields
 * a separate instance. Callers look up a key and invoke the delegate.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.ControlFlow;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Params;
using Krug.Tools.Scripting.TypeRepositories;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using supportingClasses = global::Supporting_Classes;
using supportingClassesNS = global::Supporting_Classes.Namespace;
using krugModelStateVars = global::Krug.Model.State.Variables;
using krugModelStateVarsNS = global::Krug.Model.State.Variables.Namespace;


namespace Engine4d5ad707a10846c39119e546a5708078
{
	public static class ScriptAssembly
	{
		/// <summary>
		/// The field is readonly, but that only stops the dictionary from being replaced; entries
		/// can still be added or overwritten later.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<Object>> ModuleFactories = new Dictionary<string,CreateAction<Object>>();
		/// <summary>
		/// The indexer assignments below overwrite an existing key rather than throwing, so a
		/// repeated key keeps the last factory.
		/// </summary>
		static ScriptAssembly()
		{
			{ ModuleFactories["Krugbb822e47079e4fb28de208919a84592b"] = delegate () { return new Krugbb822e47079e4fb28de208919a84592b._KrugScriptLoader(); }; }
			{ ModuleFactories["Krug4c879c8083f54c28bf6cfad102fb6dda"] = delegate () { return new Krug4c879c8083f54c28bf6cfad102fb6dda._KrugScriptLoader(); }; }
			{ ModuleFactories["Krug2e0ac4a411cb4501ae93770797ed8191"] = delegate () { return new Krug2e0ac4a411cb4501ae93770797ed8191._KrugScriptLoader(); }; }
			{ ModuleFactories["Krugbf396c3105574109b2cdd3bc272c185a"] = delegate () { return new Krugbf396c3105574109b2cdd3bc272c185a._KrugScriptLoader(); }; }
			{ ModuleFactories["Krug1552430a44714b938ea49a45015cca64"] = delegate () { return new Krug1552430a44714b938ea49a45015cca64._KrugScriptLoader(); }; }
		}
	}
}
