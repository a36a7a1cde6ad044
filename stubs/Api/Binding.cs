// Stand-in for the Krug host: bound values, which call back advised scripts when their value changes.
using System;
using System.Collections.Generic;
using Krug.Host;

namespace Krug.Tools.Binding
{
    public interface IValueChangedCallback
    {
        void OnAttributeChanged(BoundValue sender);
    }

    public class BoundValue
    {
        private readonly List<IValueChangedCallback> advised = new List<IValueChangedCallback>();
        private AttributeValue value;

        public BoundValue(Guid id, Func<BoundValue, string> name)
        {
            Id = id;
            this.name = name;
            value = new AttributeValue(AttributeValue.TypeCode.EmptyValue);
        }

        private readonly Func<BoundValue, string> name;
        public Guid Id { get; }
        public string Name { get { return name(this); } }

        public AttributeValue GetValue() { lock (advised) return value; }

        /// <summary>Holds the new value and calls back every advised script, only when the value really changed.</summary>
        public void SetValue(AttributeValue newValue)
        {
            IValueChangedCallback[] callbacks;
            lock (advised)
            {
                bool changed = !Equals(value.AsObject, newValue.AsObject);
                value = newValue;
                HostOutput.Print("write " + Name + " = " + Describe(newValue.AsObject));
                if (!changed) return;
                callbacks = advised.ToArray();
            }
            foreach (var callback in callbacks) callback.OnAttributeChanged(this);
        }

        public void Advise(IValueChangedCallback callback) { lock (advised) advised.Add(callback); }
        public void Unadvise(IValueChangedCallback callback) { lock (advised) advised.Remove(callback); }

        internal static string Describe(object value)
        {
            return value == null ? "(empty)" : value + " (" + value.GetType().Name + ")";
        }
    }
}
