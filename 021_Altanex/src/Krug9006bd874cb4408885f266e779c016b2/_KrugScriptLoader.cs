/*
 * Drives a timed simulation over part of the object tree. On load it collects the nodes under a
 * fixed building path whose full name contains "Лифт", together with all their child nodes. A
 * background thread then waits three seconds, clears tags on every collected child and starts the
 * first timer. After that, two 10-second timers alternate: the first sets the BTH, BTM or BTK tag
 * of one randomly chosen child to true, and the second clears that same tag. Every third cycle
 * also clears the per-node Y tags, and _Stop stops both timers and detaches their handlers.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Krug;
using Krug.Tools;
using Krug.Tools.Diagnostics;
using Krug.Tools.Logging;
using Krug.Tools.Trees;
using Krug.Tools.Binding;
using Krug.Tools.Commands;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Execution;
using Krug.Tools.Web.Protocols;
using Krug.ObjectModel;
using Krug.ObjectModel.Licensing;
using Krug.ObjectModel.Security;
using Krug.ObjectModel.Trees;
using Krug.ObjectModel.ProjectManaging;
using Krug.ObjectModel.ProjectManaging.Geometrics;
using Krug.ObjectModel.ProjectManaging.Placements;
using Krug.ObjectModel.ProjectManaging.Placements.Pages;
using Krug.ObjectModel.ProjectManaging.Placements.Controls;
using Krug.ObjectModel.ProjectManaging.Placements.Templates;
using Krug.ObjectModel.ProjectManaging.Placements.Pages.MiniTemplates;
using Krug.ObjectModel.ProjectManaging.Placements.Pages.PageGroups;
using Krug.ObjectModel.ProjectManaging.Placements.Screens;
using Krug.ObjectModel.ProjectManaging.Placements.Screens.Reflection;
using Krug.ObjectModel.ProjectManaging.Placements.Library;
using Krug.ObjectModel.ProjectManaging.Logging;
using Krug.ObjectModel.ProjectManaging.Verification.Reports;
using Krug.ObjectModel.ProjectManaging.XmlMappingProvider;
using Krug.ObjectModel.ProjectManaging.Verification.ATAPTags;
using Krug.ObjectModel.ProjectManaging.Verification.AttributesValues;
using Krug.ObjectModel.ProjectManaging.Verification.RelatedAML;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.S5to7;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.Siemens;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.Modbus;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.TestPLCs;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.TestS7Tags;
using Krug.ObjectModel.ProjectManaging.Verification.Templates;
using Krug.ObjectModel.ProjectManaging.Verification.UserSettings;
using Krug.ObjectModel.ProjectManaging.Verification.XMLProject;
using Krug.ObjectModel.ProjectManaging.Verification.Links;
using Krug.ObjectModel.ProjectManaging.Verification.SeparatedValues;
using Krug.ObjectModel.ProjectManaging.Verification.SeparatedValues.Highlighting;
using Krug.ObjectModel.ProjectManaging.Verification.RollingTags;
using Krug.ObjectModel.ProjectManaging.Verification.TestTags;
using Krug.ObjectModel.ProjectManaging.Verification.TestTags.Generation;
using Krug.ObjectModel.ProjectManaging.Verification.MassTagEdit;
using Krug.ObjectModel.ProjectManaging.Verification.MassTagEdit.Advanced;
using Krug.ObjectModel.RuntimeManaging;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.ControlAnnotation;
using Krug.ObjectModel.AlarmServiceInterfaces;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using Krug.Tools.Data;
using System.Threading;
using System.Timers;
namespace Krug9006bd874cb4408885f266e779c016b2
{
	// ========================================================================================
	//
	// Пользовательский скрипт-загрузчик
	//

	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		//-------------------------------------------------------------------------------------
		//
		// Поля класса
		//
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// Filled by FillInArray with the full path of every child of each matching node; Reset,
		/// SetValue and ResetValue all index it.
		/// </summary>
		private ArrayList A = new ArrayList(); // массив, содержащий имена объектов, которые во включенном состоянии
		/// <summary>
		/// Full paths of the matching nodes themselves; the position T of each one gives the tag
		/// name "Y" + T used by ResetPD.
		/// </summary>
		private ArrayList Y = new ArrayList();
		private Random R = new Random(); // генератор случайных чисел
		/// <summary>
		/// Index into A chosen by SetValue and reused by ResetValue; it is -1 until the first
		/// SetValue runs.
		/// </summary>
		private int Number; // Номер объекта
		/// <summary>
		/// Shared between SetValue and ResetValue so the tag being cleared is the one just set;
		/// Reset also writes it on its own thread.
		/// </summary>
		private string Tag; // изменяемый тег
		/// <summary>
		/// Counts Timer1 ticks and is set back to 0 in OnTimer2 when it reaches 3.
		/// </summary>
		private int Counter;
		/// <summary>
		/// System.Timers.Timer raises Elapsed on thread-pool threads, so both handlers run off the
		/// thread that loaded the script.
		/// </summary>
		private System.Timers.Timer Timer1 = new System.Timers.Timer(); // Таймер для включенного состояния
		private System.Timers.Timer Timer2 = new System.Timers.Timer(); // Таймер для выключенного состояния
		/// <summary>
		/// Runs Reset once so its three-second wait does not block _KrugScriptLoad.
		/// </summary>
		private Thread Start; // Поток для выполнения скрипта


		void Reset()
		{
			// The timer cycle starts only after this pause, because Timer1 is first enabled inside
			// the loop below.
			Thread.Sleep(3000);
			// Сброс всех тегов, чтобы не мешали своими значениями выполнению скрипта
			foreach (string i in A)
			{
				// The checks run in sequence and a later match overwrites an earlier one, so a
				// path containing both "BTH" and "Y" gets Tag "Y". A path that matches none of
				// them keeps the Tag left by the previous element.
				if (i.IndexOf("BTH") != -1) Tag = "BTH";
				if (i.IndexOf("BTM") != -1) Tag = "BTM";
				if (i.IndexOf("BTK") != -1) Tag = "BTK";
				if (i.IndexOf("BIAS") != -1) Tag = "BIAS";
				if (i.IndexOf("Y") != -1) Tag = "Y";

				ObjectTreeNode currentNode = (ObjectTreeNode)Client.Owner.Owner;
				ITaggedObjectTreeNode saNode = (ITaggedObjectTreeNode)currentNode;
				// "ПД1" on the script's owner node is set to false on every iteration, not just
				// once.
				saNode.DataAccess.SetValue("ПД1", "Value", new AttributeValue(false));

				ObjectTree tree = currentNode.Tree;
				ObjectTreeNode node = (ObjectTreeNode)tree.GetNodeByFullPath(i);
				ITaggedObjectTreeNode obj = (ITaggedObjectTreeNode)node;
				// Clears the selected tag on the collected child node itself.
				obj.DataAccess.SetValue(Tag, "Value", new AttributeValue(false));
				// When A is empty the loop never runs, Timer1 stays disabled and no cycle starts.
				Timer1.Enabled = true;
			}
		}

		private void OnTimer1(System.Object sender, ElapsedEventArgs e)
		{
			// Each timer disables itself before enabling the other, so the set and clear steps
			// alternate every 10 seconds.
			Timer1.Enabled = false;
			SetValue();
			// Counts this set step; OnTimer2 uses the count to clear the Y tags every third cycle.
			Counter++;
			Timer2.Enabled = true;
		}

		private void OnTimer2(System.Object sender, ElapsedEventArgs e)
		{
			Timer2.Enabled = false;
			ResetValue();
			// For example, ticks 1 and 2 only clear the random tag, while on tick 3 Counter
			// returns to 0 and ResetPD also runs.
			if (Counter == 3)
			{
				Counter = 0;
				ResetPD();
			}
			// Re-arms the set step, so the cycle repeats until _Stop stops the timers.
			Timer1.Enabled = true; 
		}

		// ---------------------------------------------------------------------------------------------
		//
		// Заполнение массива
		//
		private void FillInArray()
		{

			ObjectTreeNode currentNode = (ObjectTreeNode)Client.Owner.Owner;
			ObjectTree tree = currentNode.Tree;
			// Fixed path; only its direct children whose full name contains "Лифт" are used.
			ObjectTreeNode node1 = (ObjectTreeNode)tree.GetNodeByFullPath("Жилой дом 10 этажей.Этажи");
			foreach (ObjectTreeNode a in node1.Nodes)
			{
				if (a.FullName.IndexOf("Лифт") != -1)
				{
					// The order of insertion here defines the index T that ResetPD turns into a
					// tag name.
					Y.Add(a.FullName);
					ObjectTreeNode node = (ObjectTreeNode)tree.GetNodeByFullPath(a.FullName);
					foreach (ObjectTreeNode b in node.Nodes)
					{
						// Every child of a matching node is collected whatever its name; SetValue
						// filters by name later.
						A.Add(b.FullName);
					}
				}
			}
		}

		// -------------------------------------------------------------------
		//
		// Установка одного значения
		//
		private void SetValue()
		{
			do
			{
				// The upper bound is exclusive, so Number ranges from 0 to A.Count - 1.
				Number = R.Next(0, A.Count);
			}
			while (A[Number].ToString().IndexOf("BTH") == -1 && A[Number].ToString().IndexOf("BTM") == -1 && A[Number].ToString().IndexOf("BTK") == -1);

			// Only BTH, BTM and BTK are chosen here. An index whose path matches none of them is
			// drawn again.
			if (A[Number].ToString().IndexOf("BTH") != -1) Tag = "BTH";
			// As in Reset, later matches win, so a path containing both "BTH" and "BTK" sets Tag
			// to "BTK".
			if (A[Number].ToString().IndexOf("BTM") != -1) Tag = "BTM";
			if (A[Number].ToString().IndexOf("BTK") != -1) Tag = "BTK";

			ObjectTreeNode currentNode = (ObjectTreeNode)Client.Owner.Owner;
			ObjectTree tree = currentNode.Tree;
			ObjectTreeNode node = (ObjectTreeNode)tree.GetNodeByFullPath((string)A[Number]);
			ITaggedObjectTreeNode obj = (ITaggedObjectTreeNode)node;
			// Sets the chosen tag to true and leaves Number and Tag unchanged so ResetValue can
			// clear the same tag.
			obj.DataAccess.SetValue(Tag, "Value", new AttributeValue(true));
		}

		// -------------------------------------------------------------------
		//
		// Сброс одного значения
		//
		private void ResetValue()
		{
			ObjectTreeNode currentNode = (ObjectTreeNode)Client.Owner.Owner;
			ObjectTree tree = currentNode.Tree;
			// Uses the Number and Tag left by the preceding SetValue, which OnTimer1 always runs
			// before it enables Timer2.
			ObjectTreeNode node = (ObjectTreeNode)tree.GetNodeByFullPath((string)A[Number]);
			ITaggedObjectTreeNode obj = (ITaggedObjectTreeNode)node;
			obj.DataAccess.SetValue(Tag, "Value", new AttributeValue(false));
		}

		private void ResetPD()
		{
			ObjectTreeNode currentNode = (ObjectTreeNode)Client.Owner.Owner;
			ObjectTree tree = currentNode.Tree;
			
			for (int T=0; T <= Y.Count - 1; T++)
			{
				ObjectTreeNode node = (ObjectTreeNode)tree.GetNodeByFullPath((string)Y[T]);
				ITaggedObjectTreeNode obj = (ITaggedObjectTreeNode)node;
				// For example, with three matching nodes, tags "Y0", "Y1" and "Y2" are cleared on
				// the first, second and third node.
				obj.DataAccess.SetValue("Y" + T.ToString(), "Value", new AttributeValue(false));
			}
		}


		// ---------------------------------------------------------------------------------------------
		//
		// Данный метод вызывается скриптовым движком сразу же после создания объекта скрипта
		//
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;

			_StartUserCode();
		}

		// ---------------------------------------------------------------------------------------------
		//
		// Данный метод вызывается скриптовым движком после того, как больше не вызываются обработчики событий
		//
		public void _Stop()
		{
			_StopUserCode();
		}



		// =============================================================================================
		//
		// Кусок кода, который выполняется в методе _KrugScriptLoad
		//
		private void _StartUserCode()
		{
			try
			{
				// Инициализация
				Counter = 0;
				// Both timers use 10000 ms, which gives a 20-second set-and-clear cycle.
				Timer1.Interval = 10000;
				Timer1.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer1);
				Timer2.Interval = 10000;
				Timer2.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer2);
				Number = -1;
				// A must be filled before the thread starts, because Reset iterates over it.
				FillInArray();

				// The thread body has its own try because the surrounding catch covers only the
				// thread running this method.
				Start = new Thread(() => { try { Reset(); } catch (Exception ex) { Log.System.TraceData(TraceEventType.Warning, 0, ex); } });
				Start.Start();
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		// =============================================================================================
		//
		// Кусок кода, который выполняется в методе _Stop 
		//
		private void _StopUserCode()
		{
			try
			{
				Timer1.Stop();
				// Removing a new delegate for the same method and target detaches the one added at
				// start, since delegate equality compares both.
				Timer1.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimer1);
				Timer2.Stop();
				Timer2.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimer2);
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		// =============================================================================================
		//
		// Кусок кода, который выполняется при срабатывании события OnAttributeChanged
		//
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
	// ========================================================================================
}
