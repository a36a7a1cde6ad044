// Stand-in for the Krug host's alarm service: it records every event a script sends and prints it.
using System;
using System.Collections.Generic;
using Krug.Host;
using Krug.ObjectModel.ScriptManaging;

namespace Krug.ObjectModel.AlarmServiceInterfaces
{
    public enum NotificationCategoryType
    {
        SystemEvent, SystemDeviation, MultistateSystemFault, RecoveredOffScaleSystemFault,
    }

    public enum AlarmEventType { AlarmSetupAtVariable, AlarmResetAtVariable, ErrorReading, EventPushCAB, KeyAP, NormalState }

    public enum AlarmStates { Normal, Alarm }

    public enum EventTypeCode { Start, Stop }

    public enum Chanel { AttentionTobe, AttentionIsOver }

    /// <summary>One event as the alarm service received it.</summary>
    public sealed class AlarmEvent
    {
        public AlarmEvent(object client, string source, string attribute, object code, int? priority, string text)
        {
            Client = client; Source = source; Attribute = attribute; Code = code; Priority = priority; Text = text;
        }

        /// <summary>The script's client (descriptor) that sent the event.</summary>
        public object Client { get; }
        public string Source { get; }
        public string Attribute { get; }
        public object Code { get; }
        public int? Priority { get; }
        public string Text { get; }

        public override string ToString()
        {
            return "source=" + Source + (Attribute == null ? "" : " attribute=" + Attribute) + " code=" + Code
                + (Priority == null ? "" : " priority=" + Priority) + " text=\"" + Text + "\"";
        }
    }

    public static class AlarmServiceHelper
    {
        public enum EventCode { Chosen, Fulfilled }

        private static readonly List<AlarmEvent> events = new List<AlarmEvent>();

        /// <summary>Every event received so far, in order.</summary>
        public static AlarmEvent[] Events { get { lock (events) return events.ToArray(); } }

        public static void SendUserEvent(ScriptDescriptor client, string tag, string attribute, int category, int priority, string text)
        {
            Record("SendUserEvent", new AlarmEvent(client, tag, attribute, category, priority, text));
        }

        public static void SendUserEvent(ScriptDescriptor client, string tag, string attribute, NotificationCategoryType category, int priority, string text)
        {
            Record("SendUserEvent", new AlarmEvent(client, tag, attribute, category, priority, text));
        }

        public static void SendEvent(ScriptDescriptor client, string source, string text, int code, params object[] args)
        {
            Record("SendEvent", new AlarmEvent(client, source, null, code, null, text));
        }

        public static void SendEvent(ScriptDescriptor client, string source, string text, Enum code, params object[] args)
        {
            Record("SendEvent", new AlarmEvent(client, source, null, code, null, text));
        }

        private static void Record(string method, AlarmEvent alarmEvent)
        {
            lock (events) events.Add(alarmEvent);
            HostOutput.Print("event " + method + " " + alarmEvent);
        }
    }
}
