/*
 * Maps string keys to parameterless factory delegates that each build a fresh script loader, and
 * defines the loader for an event viewer client. A caller looks up a key in ModuleFactories,
 * invokes the delegate and receives a new loader typed as Object. A key does not always match the
 * namespace of the loader it builds, as the Raldador entry shows. The event viewer loader needs
 * _KrugScriptLoad before _Stop: loading casts the module client, resolves a reaction by name and
 * subscribes to its start event through a proxy, and stopping undoes that subscription and clears
 * the references.
 */
namespace Engine60e1e47ced044449a70294de8cec9f32
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Diagnostics;
	using Krug.Tools.Logging;
	using Krug.Tools;
	using Krug.Tools.Scripting;
    using Tools = Krug.Tools;
    using Object = System.Object;
    using ArgumentEngineType = Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues;
	using DataPortion = System.Object[];
	using ModuleType = Krug.ObjectModel.AlarmService.GraphicalElement.EventViewer;
	/// <summary>
	/// Kontainer Assembly. Следует для лоадеров
	/// </summary>
	public static class ScriptAssembly
	{
		/// <summary>
		/// Фабрики для создания загрузчиков скриптов. Ключами являются GUI загрузчиков
		/// </summary>
		static public readonly Dictionary<string, CreateAction<Object>> ModuleFactories = new Dictionary<string, CreateAction<Object>>()
		{
			{"Krug6c01779a4d024b8f80e1912db98570bd", () => new Krug6c01779a4d024b8f80e1912db98570bd._KrugScriptLoader()}
			, {"Krug392d057f2551482fbc08f19466b023ae", delegate(){return new Krug392d057f2551482fbc08f19466b023ae._KrugScriptLoader();}} 			
			, {"Krugbffa1466ab8d4e168b2db675903cd9ac", delegate(){return new Krugbffa1466ab8d4e168b2db675903cd9ac._KrugScriptLoader();}} 			
			, {"Krug4277e44bd1be4fbba6f13b7f739ec57d", delegate(){return new Krug4277e44bd1be4fbba6f13b7f739ec57d._KrugScriptLoader();}} 			
			, {"Krug40c56d3d6cec4226be08045dfd1742e0", delegate(){return new Krug40c56d3d6cec4226be08045dfd1742e0._KrugScriptLoader();}} 			
			, {"Krug94d107298ac8443f93bdd3b4ed263f4e", delegate(){return new Krug94d107298ac8443f93bdd3b4ed263f4e._KrugScriptLoader();}} 			
			, {"Brilazo", delegate(){return new Brilazo._KrugScriptLoader();}} 			
			, {"Evmetro", delegate(){return new Evmetro._KrugScriptLoader();}} 			
			, {"Krugdcf83a10e79c4ddb9b0e32c12f31a756", delegate(){return new Raldador._KrugScriptLoader();}} 			
			, {"Krugd28ca0adfe82451883d345877a3bf9b0", delegate(){return new Krugd28ca0adfe82451883d345877a3bf9b0._KrugScriptLoader();}} 			
			, {"Selmerex", delegate(){return new Selmerex._KrugScriptLoader();}} 			
			, {"Dratenix", delegate(){return new Dratenix._KrugScriptLoader();}} 			
			, {"Zensatix", delegate(){return new Zensatix._KrugScriptLoader();}} 			
		};
	}
}
namespace Krug6c01779a4d024b8f80e1912db98570bd
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Krug.Tools.Logging;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Primitive = Krug.ObjectModel.AlarmService.GraphicalElement.EventViewer;
    using Type1 = Krug.ObjectModel.AlarmService.GraphicalElement.EventViewer;
    using Type2 = Krug.GraphicEngine.Algorithms.Reactions.Reaction;
	
	/// <summary>
	/// Binds one event viewer script: while loaded, each ReactionStart of the named reaction
	/// triggers the protocol call in the reaction handler below; deriving from MarshalByRefObject
	/// lets the instance be used by reference across application domain boundaries.
	/// </summary>
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		private Type1 Client;
		private ScriptModule Module;
		/// <summary>
		/// Kept in a field so _Stop can remove the delegate of this same proxy instance; a delegate
		/// built from a new proxy would not match, and the handler would stay attached.
		/// </summary>
		private EventProxy _OnReaction6f71ba2262d04e65afcb9461d3716052_Proxy;
		private Type1 _primitive;
		private Type2 Reaction6f71ba2262d04e65afcb9461d3716052;
		#region Производные свойства
		#endregion

		#region Инициализация скрипта
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Type1) module.Client;
			_OnReaction6f71ba2262d04e65afcb9461d3716052_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnReaction6f71ba2262d04e65afcb9461d3716052);
			// The name must match an event source registered on the client; a result of another
			// type makes the cast throw InvalidCastException, and load stops before subscribing.
			_primitive = (Type1) Module.Client.GetEventSourceInstance("_primitive");
			Reaction6f71ba2262d04e65afcb9461d3716052 = (Type2) Module.Client.GetEventSourceInstance("Reaction6f71ba2262d04e65afcb9461d3716052");
			// Subscribing comes after all fields are set, so the handler never runs against an
			// unset Client.
			Reaction6f71ba2262d04e65afcb9461d3716052.ReactionStart += _OnReaction6f71ba2262d04e65afcb9461d3716052_Proxy.OnEvent;
			// Runs after subscription, so the start hook already sees live event wiring.
			_StartUserCode();
		}

		public void _Stop()
		{
			// The stop hook runs before unsubscribing, while the reaction field is still set.
			_StopUserCode();
			// Throws NullReferenceException if load never assigned the reaction field, so _Stop is
			// valid only after a completed _KrugScriptLoad.
			Reaction6f71ba2262d04e65afcb9461d3716052.ReactionStart -= _OnReaction6f71ba2262d04e65afcb9461d3716052_Proxy.OnEvent;
			_OnReaction6f71ba2262d04e65afcb9461d3716052_Proxy = null;
			_primitive = null;
			Reaction6f71ba2262d04e65afcb9461d3716052 = null;
		}

		/// <summary>
		/// Forwards each reaction start to the alarm protocol with the client and a fixed Guid; any
		/// exception is logged as a warning and swallowed, so it never propagates into the code
		/// raising ReactionStart.
		/// </summary>
		private void OnReaction6f71ba2262d04e65afcb9461d3716052(Object sender, EventArgs e)
		{
			try
			{
			Krug.ObjectModel.AlarmServiceInterfaces.AlgorithmEventsProtocol.FunctionExpression(((IScriptModuleClient)Client), new Guid("2b0e77bb-eb53-41e6-bcee-bf79e56b1738"));
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		#endregion


		#region Скриптованные методы на старт и стоп

		/// <summary>
		/// Start hook called at the end of load; exceptions from its body are logged at Warning
		/// level with event id 0 and not rethrown.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		/// <summary>
		/// Stop hook called first in _Stop; like the start hook it logs and swallows exceptions, so
		/// unsubscription still proceeds.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}


		#endregion
	}
}
