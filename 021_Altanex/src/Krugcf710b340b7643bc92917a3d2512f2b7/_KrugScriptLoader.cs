/*
 * Derives a summary flag and a float from eleven boolean inputs gated by a twelfth. On load, the
 * class fetches fourteen bound values by Guid and subscribes to those whose arguments are
 * IsStartScript. Every change notification then recomputes the outputs. When Value12 is false,
 * Value11 becomes the OR of Value through Value10, and Lift is set to 9 whenever that OR is false;
 * when Value12 is true, nothing is written. The Guid table, the field assignments in
 * _KrugScriptLoad and the array from BoundValues share one index order, which pairs each Guid with
 * its field for both subscribing and unsubscribing.
 */
using System;
using System.Diagnostics;

namespace Krugcf710b340b7643bc92917a3d2512f2b7
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		Krug.Tools.Scripting.ScriptModule Module = null;
		
		Krug.Tools.Binding.BoundValue _Value = null;
		Krug.Tools.Binding.BoundValue _Value1 = null;
		Krug.Tools.Binding.BoundValue _Value2 = null;
		Krug.Tools.Binding.BoundValue _Value3 = null;
		Krug.Tools.Binding.BoundValue _Value4 = null;
		Krug.Tools.Binding.BoundValue _Value5 = null;
		Krug.Tools.Binding.BoundValue _Value6 = null;
		Krug.Tools.Binding.BoundValue _Value7 = null;
		Krug.Tools.Binding.BoundValue _Value8 = null;
		Krug.Tools.Binding.BoundValue _Value9 = null;
		Krug.Tools.Binding.BoundValue _Value10 = null;
		Krug.Tools.Binding.BoundValue _Value11 = null;
		Krug.Tools.Binding.BoundValue _Value12 = null;
		Krug.Tools.Binding.BoundValue _Lift = null;
		
		/// <summary>
		/// Shared by the boolean getters: a missing bound value yields the Boolean form of a
		/// default Boolean-typed AttributeValue rather than an exception.
		/// </summary>
		static bool ReadBoolean( Krug.Tools.Binding.BoundValue bound )
		{
			if (bound == null)
				return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.Boolean )).AsBoolean;
			return bound.GetValue().AsBoolean;
		}
		public bool Value { get { return ReadBoolean(_Value); } }
		public bool Value1 { get { return ReadBoolean(_Value1); } }
		public bool Value2 { get { return ReadBoolean(_Value2); } }
		public bool Value3 { get { return ReadBoolean(_Value3); } }
		public bool Value4 { get { return ReadBoolean(_Value4); } }
		public bool Value5 { get { return ReadBoolean(_Value5); } }
		public bool Value6 { get { return ReadBoolean(_Value6); } }
		public bool Value7 { get { return ReadBoolean(_Value7); } }
		public bool Value8 { get { return ReadBoolean(_Value8); } }
		public bool Value9 { get { return ReadBoolean(_Value9); } }
		public bool Value10 { get { return ReadBoolean(_Value10); } }
		public bool Value11
		{ 
			get 
			{
				return ReadBoolean(_Value11);
			}
			// Value11 and Lift are the only writable properties here; a write is ignored when
			// there is no bound value.
			set 
			{
				if (_Value11 != null)
					_Value11.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool Value12 { get { return ReadBoolean(_Value12); } }
		/// <summary>
		/// Follows the same null rules as the boolean properties, using the Single type code.
		/// </summary>
		public float Lift
		{ 
			get 
			{
				if (_Lift == null)
					return (new Krug.Tools.AttributeValue( Krug.Tools.AttributeValue.TypeCode.Single )).AsSingle;
				return _Lift.GetValue().AsSingle;
			}
			set 
			{
				if (_Lift != null)
					_Lift.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Index i must match index i in BoundValues() and the field assigned from ArgumentIds[i]
		/// in _KrugScriptLoad: entry 0 is Value, entries 1 to 12 are Value1 to Value12, and entry
		/// 13 is Lift. Reordering or inserting in only one place would advise or unadvise the wrong
		/// value.
		/// </summary>
		static readonly Guid[] ArgumentIds = new Guid[]
		{
			new System.Guid("fa17a113-7365-49ce-99e8-cdf9b96cd322"),
			new System.Guid("9a788fa1-8312-4992-8b20-9bc838eedc8d"),
			new System.Guid("a9dbd673-0695-47e1-b476-667a83d2431c"),
			new System.Guid("037b4448-e687-497a-8fba-21fd1588b3c5"),
			new System.Guid("69bbf364-7d98-4d52-bc93-6575e2750af1"),
			new System.Guid("bcf30377-8467-40f7-aa4d-31eabf2d43b8"),
			new System.Guid("d5a72b2b-f5a2-443e-8da3-c021978ee873"),
			new System.Guid("4939fd3e-561a-4e73-8a9e-54d7b30fc174"),
			new System.Guid("ad80676b-5acc-4ff0-a1aa-99cc74ef82d2"),
			new System.Guid("0b610050-c9f5-46c4-9436-2114e8c92a60"),
			new System.Guid("923fe821-4751-4f01-91b7-48e63bf38468"),
			new System.Guid("c38ad4d9-7817-4f7d-9053-8503d72672a9"),
			new System.Guid("f97152d4-c0f4-4be3-bbc3-c5cbf8e957d6"),
			new System.Guid("fbd2f9b0-0ad8-4f6b-8ded-04ee3747e111")
		};
		
		/// <summary>
		/// Builds a new array from the current field references on every call, so it must come
		/// after the fields are assigned; before load it holds only nulls.
		/// </summary>
		Krug.Tools.Binding.BoundValue[] BoundValues()
		{
			return new Krug.Tools.Binding.BoundValue[]
			{
				_Value, _Value1, _Value2, _Value3, _Value4, _Value5, _Value6,
				_Value7, _Value8, _Value9, _Value10, _Value11, _Value12, _Lift
			};
		}
		
		public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module )
		{
			Module = module;
			
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			// A single cast, which throws InvalidCastException for any other engine type, serves
			// all fourteen lookups.
			Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues engine =
				(Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine;
			_Value = engine.GetBoundValue(ArgumentIds[0]);
			_Value1 = engine.GetBoundValue(ArgumentIds[1]);
			_Value2 = engine.GetBoundValue(ArgumentIds[2]);
			_Value3 = engine.GetBoundValue(ArgumentIds[3]);
			_Value4 = engine.GetBoundValue(ArgumentIds[4]);
			_Value5 = engine.GetBoundValue(ArgumentIds[5]);
			_Value6 = engine.GetBoundValue(ArgumentIds[6]);
			_Value7 = engine.GetBoundValue(ArgumentIds[7]);
			_Value8 = engine.GetBoundValue(ArgumentIds[8]);
			_Value9 = engine.GetBoundValue(ArgumentIds[9]);
			_Value10 = engine.GetBoundValue(ArgumentIds[10]);
			_Value11 = engine.GetBoundValue(ArgumentIds[11]);
			_Value12 = engine.GetBoundValue(ArgumentIds[12]);
			_Lift = engine.GetBoundValue(ArgumentIds[13]);
			
			// Both arrays have fourteen entries, so bound.Length also bounds ArgumentIds; a null
			// bound value is skipped even when its argument is IsStartScript.
			Krug.Tools.Binding.BoundValue[] bound = BoundValues();
			for (int i = 0; i < bound.Length; i++)
				if(Module.ArgumentEngine.GetArgument(ArgumentIds[i]).IsStartScript)
					if (bound[i] != null)
						bound[i].Advise(this);
			
			_StartUserCode();
		}
		public void _Stop()
		{
			// Stop code runs before unsubscribing, and the loop repeats the load loop's tests, so
			// only the values advised at load are unadvised.
			_StopUserCode();
			
			Krug.Tools.Binding.BoundValue[] bound = BoundValues();
			for (int i = 0; i < bound.Length; i++)
				if(Module.ArgumentEngine.GetArgument(ArgumentIds[i]).IsStartScript)
					if (bound[i] != null)
						bound[i].Unadvise(this);
		}
		void _StartUserCode()
		{
			try
			{
				// Start of your code
				
				// End of your code
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		void _StopUserCode()
		{
			try
			{
				// Start of your code
				
				// End of your code
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		/// <summary>
		/// Sender is ignored, so a change to any advised value, including Value11 or Lift, reruns
		/// the whole computation.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try
			{
				// Start of your code
				if (!Value12)
				{
					// The OR short-circuits and reads the inputs only up to the first true one.
					// For example, with Value12 false and Value3 true, it reads Value to Value3,
					// sets Value11 to true and leaves Lift unchanged.
					if (Value || Value1 || Value2 || Value3 || Value4 || Value5 ||
					    Value6 || Value7 || Value8 || Value9 || Value10)
					{
						Value11 = true;
					}
					else
					{
						// All eleven inputs are false, so Value11 is cleared and Lift is set to 9;
						// the 9 is rewritten on each later notification while this state holds.
						Value11 = false;
						Lift = 9f;
					}
				}
				// End of your code
			}
			catch (Exception e)
			{
				// Errors from reads or writes are logged at Warning level and swallowed, so a
				// partial update may remain.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
