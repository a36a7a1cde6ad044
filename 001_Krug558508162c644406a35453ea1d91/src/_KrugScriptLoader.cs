/*
 * Runs a timed, two-path equipment sequence against bound tag values and reports each step as a
 * user alarm event. _KrugScriptLoad resolves each bound value by GUID, subscribes to the arguments
 * flagged IsStartScript, and resets all outputs to their idle state. Any change on a subscribed
 * value makes OnAttributeChanged start Process on a new thread, unless a run is already in
 * progress. Process walks through steps separated by Thread.Sleep and checks isStop between them,
 * so _Stop cuts a run short at its next check rather than at once. FIER carries state from one run
 * to the next and decides which path a run takes.
 */
using System;
using System.Windows.Forms;
using Krug.ObjectModel.Graphics;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.ObjectModel;
using Krug.ObjectModel.Interfaces;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.DataHistory;
using Krug.ObjectModel.DataHistory.Interfaces;
using Krug.Tools.ComponentModel.TimedAction;
using Krug.InterfaceProvider;
using Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.CommandInterpretator;
using Krug.ObjectModel.Structure;
using Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.Tags;
using Krug.ObjectModel.Repository.Interface;
using Krug.InterfaceProvider.ApplicationInterfaces.Services.Interfaces.AccessControl;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.ValueState;
using Krug.ObjectModel.AlarmServiceInterfaces;
using System.Threading;

namespace Krug558508162c644406a35453ea1d919d4f
{
   public sealed class _KrugScriptLoader : System.MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
   {
      /// <summary>
      /// Both set once by _KrugScriptLoad; Client is passed to every alarm event sent by Process.
      /// </summary>
      private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
      private Krug.Tools.Scripting.ScriptModule Module = null;
      /// <summary>
      /// One field per script argument, filled by GUID in _KrugScriptLoad; a field stays null when
      /// the argument engine has no bound value for it, and the matching property below then reads
      /// a default and ignores writes.
      /// </summary>
      private Krug.Tools.Binding.BoundValue _D ;
      private Krug.Tools.Binding.BoundValue _BGB ;
      private Krug.Tools.Binding.BoundValue _BIAL ;
      private Krug.Tools.Binding.BoundValue _BGS ;
      private Krug.Tools.Binding.BoundValue _Start ;
      private Krug.Tools.Binding.BoundValue _Level ;
      private Krug.Tools.Binding.BoundValue _BTH ;
      private Krug.Tools.Binding.BoundValue _BIALS ;
      private Krug.Tools.Binding.BoundValue _YV ;
      private Krug.Tools.Binding.BoundValue _EM1 ;
      private Krug.Tools.Binding.BoundValue _HP1 ;
      private Krug.Tools.Binding.BoundValue _HP ;
      private Krug.Tools.Binding.BoundValue _FIER ;
      private Krug.Tools.Binding.BoundValue _GZ ;
      
      /// <summary>
      /// Each property reads through its bound value, or returns the default of a new
      /// AttributeValue of the same type code when unbound; the setter wraps the value in an
      /// AttributeValue and does nothing when unbound, so script code never needs its own null
      /// checks.
      /// </summary>
      public bool D{
         get {return (( _D == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _D.GetValue().AsBoolean );  } 
         set {if( _D != null ) _D.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool BGB{
         get {return (( _BGB == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _BGB.GetValue().AsBoolean );  } 
         set {if( _BGB != null ) _BGB.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool BIAL{
         get {return (( _BIAL == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _BIAL.GetValue().AsBoolean );  } 
         set {if( _BIAL != null ) _BIAL.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool BGS{
         get {return (( _BGS == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _BGS.GetValue().AsBoolean );  } 
         set {if( _BGS != null ) _BGS.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      /// <summary>
      /// Has no setter, so script code can only read this argument.
      /// </summary>
      public bool Start{
         get {return (( _Start == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _Start.GetValue().AsBoolean );  } 
      }
      /// <summary>
      /// Selects which message text a step sends: 1, 2 or 3. Any other value still lets every tag
      /// write happen, but the steps whose messages depend on Level send no event.
      /// </summary>
      public byte Level{
         get {return (( _Level == null ) ? ( new AttributeValue(AttributeValue.TypeCode.Byte)).AsByte : _Level.GetValue().AsByte );  } 
         set {if( _Level != null ) _Level.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool BTH{
         get {return (( _BTH == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _BTH.GetValue().AsBoolean );  } 
         set {if( _BTH != null ) _BTH.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool BIALS{
         get {return (( _BIALS == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _BIALS.GetValue().AsBoolean );  } 
         set {if( _BIALS != null ) _BIALS.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public byte YV{
         get {return (( _YV == null ) ? ( new AttributeValue(AttributeValue.TypeCode.Byte)).AsByte : _YV.GetValue().AsByte );  } 
         set {if( _YV != null ) _YV.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public byte EM1{
         get {return (( _EM1 == null ) ? ( new AttributeValue(AttributeValue.TypeCode.Byte)).AsByte : _EM1.GetValue().AsByte );  } 
         set {if( _EM1 != null ) _EM1.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool HP1{
         get {return (( _HP1 == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _HP1.GetValue().AsBoolean );  } 
         set {if( _HP1 != null ) _HP1.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      public bool HP{
         get {return (( _HP == null ) ? ( new AttributeValue(AttributeValue.TypeCode.SByte)).AsBoolean : _HP.GetValue().AsBoolean );  } 
         set {if( _HP != null ) _HP.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      /// <summary>
      /// Run counter kept in a bound Int64 rather than a field, so its value is held by the binding
      /// between runs; Process compares it with 3 to pick a path.
      /// </summary>
      public long FIER{
         get {return (( _FIER == null ) ? ( new AttributeValue(AttributeValue.TypeCode.Int64)).AsInt64 : _FIER.GetValue().AsInt64 );  } 
         set {if( _FIER != null ) _FIER.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      /// <summary>
      /// Stepped from 1 to 3 at 2 s intervals on the long path and set back to 0 when that path
      /// ends.
      /// </summary>
      public byte GZ{
         get {return (( _GZ == null ) ? ( new AttributeValue(AttributeValue.TypeCode.Byte)).AsByte : _GZ.GetValue().AsByte );  } 
         set {if( _GZ != null ) _GZ.SetValue(new Krug.Tools.AttributeValue(value)); }
      }
      
      /// <summary>
      /// Runs on a worker thread started by OnAttributeChanged. Both paths follow the same pattern:
      /// write tags, send an event chosen by Level, sleep, then return if isStop was set during the
      /// sleep. A return leaves the tags as they were at that step.
      /// </summary>
      private void Process(){
        // No isStop check follows this first delay, so a stop arriving during it still lets the
        // first step of either path write its tags and send its event.
        Thread.Sleep(2000);

        // Every run that does not take this path adds 1 to FIER, and this path sets it back to 0.
        // Starting from FIER = 0, runs one to three take the short path and leave FIER at 1, 2 and
        // 3; run four takes this path. A run cut short by a stop leaves FIER unchanged, so the
        // same path is taken again next time.
        if (FIER == 3)
        {
        BTH = true;
            // The Level checks are separate ifs, not else-if, and at most one of them matches for
            // any value.
            if (Level == 1)
            {
                    AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 5, 1000, "Возгорание направление №1");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 5, 1000, "Возгорание направление №2");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 5, 1000, "Возгорание направление №2");
            }
            // Sleeps on this path add up to 42 s including the first 2 s, with the longest waits
            // of 10 s and 15 s below; a stop can take up to that long to be seen.
            Thread.Sleep(2000);
            if (isStop) return;
            BIALS = true;
            if (Level == 1)
            {
                    AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Табло предупреждения включены");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Табло предупреждения включены");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Табло предупреждения включены");
            }
            Thread.Sleep(10000);
            if (isStop) return;
            // YV and EM1 move through stages: 1 here, EM1 to 2 and YV to 2 further down, and both
            // back to 0 at the end.
            YV = 1; EM1 = 1;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "YV1 и EM1 пуск");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "YV2 и EM1 пуск");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "YV2 и EM1 пуск");
            }
            Thread.Sleep(2000);
            if (isStop) return;
            HP1 = true;
            // This step and the next always send the same text, whatever Level holds.
            AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал сигнализатор давления HP1");
            Thread.Sleep(1000);
            if (isStop) return;
            EM1 = 2;
            AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "Клапан EM1 работа");
            Thread.Sleep(1000);
            if (isStop) return;
            HP = true;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал сигнализатор давления HP5");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал сигнализатор давления HP6");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал сигнализатор давления HP6");
            }
            Thread.Sleep(1000);
            if (isStop) return;
            YV = 2; GZ = 1;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "Электромагнит YV1 работа");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "Электромагнит YV2 работа");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "Электромагнит YV2 работа");
            }
            Thread.Sleep(2000);
            if (isStop) return;
            // The GZ stages 2 and 3 send no events.
            GZ = 2;
            Thread.Sleep(2000);
            if (isStop) return;
            GZ = 3;
            Thread.Sleep(4000);
            if (isStop) return;
            // Clears the outputs raised above, except BIALS and GZ, which stay set for another 15
            // s.
            BTH = false;
            YV = 0; EM1 = 0;
            HP1 = false; HP = false;
            AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Выход газа из балонов завершен");
            Thread.Sleep(15000);
            if (isStop) return;
            // FIER = 0 restarts the count, so the next three runs take the short path again.
            BIALS = false; GZ = 0; FIER = 0;
            AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "Возврат оборудования в норму");
        }
        else
        {
            // Short path, about 11 s including the first delay: it raises and clears D, BGB, BIAL
            // and BGS in turn and then advances FIER.
            D = true; BGB = true;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал BGB1");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал BGB2.1");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Сработал BGB2.2");
            }
            Thread.Sleep(1000);
            if (isStop) return;
                BIAL = true;
                if (Level == 1)
                {
                    AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Включено табло BIAL1.3");
                }
                if (Level == 2)
                {
                    AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Включено табло BIAL2.5");
                }
                if (Level == 3)
                {
                    AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "Включено табло BIAL2.6");
                }
            Thread.Sleep(3000);
            if (isStop) return;
            D = false; BGB = false;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "BGB1 в норме");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "BGB2.1 в норме");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 2, 200, "BGB2.2 в норме");
            }
            Thread.Sleep(3000);
            if (isStop) return;
            BGS = true;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "BGS1 ВКЛ");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "BGS2.1 ВКЛ");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 4, 700, "BGS2.2 ВКЛ");
            }
            Thread.Sleep(1000);
            if (isStop) return;
            BGS = false;
            Thread.Sleep(1000);
            if (isStop) return;
            BIAL = false;
            if (Level == 1)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Табло BIAL1.3 отключено");
            }
            if (Level == 2)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Табло BIAL2.5 отключено");
            }
            if (Level == 3)
            {
                AlarmServiceHelper.SendUserEvent((ScriptDescriptor)Client, "Tag", "Attribute", 3, 500, "Табло BIAL2.6 отключено");
            }
            // Reached only when no stop arrived during the run, so only a run that finishes
            // advances the counter toward the long path.
            FIER = FIER + 1;

            }



      }
      /// <summary>
      /// Called with the module that hosts this script. The cast of ArgumentEngine to
      /// ArgumentEngineWithBoundValues throws InvalidCastException for any other engine type. All
      /// fields are filled before any Advise call, because the Advise and Unadvise guards and the
      /// properties depend on them.
      /// </summary>
      public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
      {
         Module = module;
         Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client);
         _D = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf")) ;
         _BGB = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a")) ;
         _BIAL = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807")) ;
         _BGS = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1")) ;
         _Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("16981709-3012-41aa-b7fc-695e763464f9")) ;
         _Level = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723")) ;
         _BTH = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("777c3e19-1b3d-4329-aa7b-33aaf3bb7ccd")) ;
         _BIALS = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b342812f-2736-4de1-af01-58377383f012")) ;
         _YV = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("94016c9d-a8dd-474c-b42c-5255c63e0fe5")) ;
         _EM1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e6c2bb72-fd88-4f48-a29a-3243853346e6")) ;
         _HP1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f71e7bc6-2b81-4d7b-b460-26ff79c2519a")) ;
         _HP = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e5e93fab-f56c-4581-8389-e9bae492dbee")) ;
         _FIER = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("35d38c30-3ccc-4c8b-8bf7-6151fcce9cf8")) ;
         _GZ = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f4c89651-f18f-4e52-93b6-86afde82db5f")) ;
         // Only arguments flagged IsStartScript that have a bound value subscribe this object, so
         // only their changes reach OnAttributeChanged.
         if( Module.ArgumentEngine.GetArgument(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf")).IsStartScript && _D != null) _D.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a")).IsStartScript && _BGB != null) _BGB.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807")).IsStartScript && _BIAL != null) _BIAL.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1")).IsStartScript && _BGS != null) _BGS.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("16981709-3012-41aa-b7fc-695e763464f9")).IsStartScript && _Start != null) _Start.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723")).IsStartScript && _Level != null) _Level.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("777c3e19-1b3d-4329-aa7b-33aaf3bb7ccd")).IsStartScript && _BTH != null) _BTH.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("b342812f-2736-4de1-af01-58377383f012")).IsStartScript && _BIALS != null) _BIALS.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("94016c9d-a8dd-474c-b42c-5255c63e0fe5")).IsStartScript && _YV != null) _YV.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("e6c2bb72-fd88-4f48-a29a-3243853346e6")).IsStartScript && _EM1 != null) _EM1.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("f71e7bc6-2b81-4d7b-b460-26ff79c2519a")).IsStartScript && _HP1 != null) _HP1.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("e5e93fab-f56c-4581-8389-e9bae492dbee")).IsStartScript && _HP != null) _HP.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("35d38c30-3ccc-4c8b-8bf7-6151fcce9cf8")).IsStartScript && _FIER != null) _FIER.Advise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("f4c89651-f18f-4e52-93b6-86afde82db5f")).IsStartScript && _GZ != null) _GZ.Advise(this);
          // Runs after subscription; it resets every output to idle and clears isStop, so a script
          // loaded again after _Stop can run a full sequence.
          _StartUserCode();
       }
      /// <summary>
      /// Requires a prior _KrugScriptLoad, because Module is dereferenced here. It does not wait
      /// for a running Process thread; that thread returns at its next isStop check.
      /// </summary>
      public void _Stop()
      {
          // isStop is raised before unsubscribing, so a run in progress is asked to stop even if
          // unsubscribing throws.
          _StopUserCode();
         // Uses the same IsStartScript and null conditions as the Advise calls, so each value
         // subscribed at load is the one unsubscribed here.
         if( Module.ArgumentEngine.GetArgument(new Guid("a0ced23b-d4b0-46a4-a222-a707a0193faf")).IsStartScript && _D != null) _D.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("4c33eb84-10da-45c2-b902-d9d39a8dcc1a")).IsStartScript && _BGB != null) _BGB.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("1f3778b6-25cf-40c2-bd1f-35d4d1866807")).IsStartScript && _BIAL != null) _BIAL.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("938b4ba2-07ed-4385-818a-488ee8089bc1")).IsStartScript && _BGS != null) _BGS.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("16981709-3012-41aa-b7fc-695e763464f9")).IsStartScript && _Start != null) _Start.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("fd563673-1e52-4c3c-92e2-87c17e805723")).IsStartScript && _Level != null) _Level.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("777c3e19-1b3d-4329-aa7b-33aaf3bb7ccd")).IsStartScript && _BTH != null) _BTH.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("b342812f-2736-4de1-af01-58377383f012")).IsStartScript && _BIALS != null) _BIALS.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("94016c9d-a8dd-474c-b42c-5255c63e0fe5")).IsStartScript && _YV != null) _YV.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("e6c2bb72-fd88-4f48-a29a-3243853346e6")).IsStartScript && _EM1 != null) _EM1.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("f71e7bc6-2b81-4d7b-b460-26ff79c2519a")).IsStartScript && _HP1 != null) _HP1.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("e5e93fab-f56c-4581-8389-e9bae492dbee")).IsStartScript && _HP != null) _HP.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("35d38c30-3ccc-4c8b-8bf7-6151fcce9cf8")).IsStartScript && _FIER != null) _FIER.Unadvise(this);
         if( Module.ArgumentEngine.GetArgument(new Guid("f4c89651-f18f-4e52-93b6-86afde82db5f")).IsStartScript && _GZ != null) _GZ.Unadvise(this);
      }
      
      /// <summary>
      /// Puts each writable output, and the FIER counter, into the idle state that Process expects
      /// at the start of a cycle. An exception is logged as a warning and swallowed; any writes
      /// after the failing one are then skipped.
      /// </summary>
      private void _StartUserCode()
      {
         try{
            isStop = false;
            D = false;
            BGB = false;
            BIAL = false;
            BGS = false;
            HP = false;
            HP1 = false;
            EM1 = 0;
            YV = 0;
            BTH = false;
            BIALS = false;
            FIER = 0;
            GZ = 0;
         }
         catch(Exception x)
         {
            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, x);
         }
      }
      
      private void _StopUserCode()
      {
         try{
            // Read by the worker thread after each sleep in Process; it is cleared again only by
            // _StartUserCode.
            isStop = true;
         }
         catch(Exception x)
         {
            Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, x);
         }
      }


      /// <summary>
      /// Written by _StopUserCode and _StartUserCode and read by the worker thread; not guarded by
      /// _runLock.
      /// </summary>
      private bool isStop = false;
      /// <summary>
      /// True from the moment a run is claimed until its thread finishes; read and written only
      /// under _runLock.
      /// </summary>
      private bool isRun = false;
      private readonly object _runLock = new object();
            
      /// <summary>
      /// The sender and its new value are ignored. A change on any subscribed argument starts a
      /// full run unless one is already running.
      /// </summary>
      public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) 
      {
            try 
            {
              // A change while a run is still sleeping is ignored, so runs never overlap. The thread is
              // a foreground thread by default, so it keeps running to its end or to its next stop
              // check. An exception thrown inside Process is caught and logged on the thread itself.
              lock (_runLock)
              {
                  // The check and the set share one lock, so two change callbacks arriving
                  // together cannot both start a thread.
                  if (isRun)
                      return;
                  isRun = true;
              }
              // isRun is cleared in finally, so a run that returns early on isStop or ends with an
              // exception still allows the next change to start a run.
              Thread working = new Thread(() => { try { Process(); } catch(Exception ex) { Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); } finally { lock (_runLock) { isRun = false; } } });

                working.Start();

            }
            catch(Exception x)
            {
                // Reached if creating or starting the thread throws; without this reset isRun
                // would stay true and no later change could start a run.
                lock (_runLock) { isRun = false; }
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, x);
            }
      }
      
   }
   
}
