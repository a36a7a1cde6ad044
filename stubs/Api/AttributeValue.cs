// Stand-in for the Krug host: the value type that bound values and discrete tables hold.
using System;

namespace Krug.Tools
{
    public delegate T CreateAction<T>();

    /// <summary>One value of a given kind; an empty value reads false, 0, "" or null.</summary>
    public class AttributeValue
    {
        /// <summary>Every kind name the scripts use; names of one kind share a value.</summary>
        public enum TypeCode
        {
            EmptyValue = 0, AttributeValue = 0,
            Int32 = 3,
            Boolean = 7, Discrete = 7,
            String = 10, NAME = 10,
            Object = 11, Class = 11, Type = 11,
            Byte = 12, SByte = 13, Int64 = 14, Single = 15, Double = 16, Numeric = 16, TimeSpan = 17, Color = 18, VISIBILITY = 19,
        }

        private object value;

        public AttributeValue(TypeCode typeCode) { Code = typeCode; }
        public AttributeValue(bool value) : this(TypeCode.Boolean, value) { }
        public AttributeValue(byte value) : this(TypeCode.Byte, value) { }
        public AttributeValue(int value) : this(TypeCode.Int32, value) { }
        public AttributeValue(long value) : this(TypeCode.Int64, value) { }
        public AttributeValue(float value) : this(TypeCode.Single, value) { }
        public AttributeValue(double value) : this(TypeCode.Double, value) { }
        public AttributeValue(string value) : this(TypeCode.String, value) { }
        public AttributeValue(object value) : this(TypeCode.Object, value) { }
        private AttributeValue(TypeCode typeCode, object value) { Code = typeCode; this.value = value; }

        public TypeCode Code { get; }

        public object AsObject { get { return value; } set { this.value = value; } }
        public bool AsBoolean { get { return value != null && Convert.ToBoolean(value); } set { this.value = value; } }
        public byte AsByte { get { return value == null ? (byte)0 : Convert.ToByte(value); } set { this.value = value; } }
        public int AsInt32 { get { return value == null ? 0 : Convert.ToInt32(value); } set { this.value = value; } }
        public long AsInt64 { get { return value == null ? 0 : Convert.ToInt64(value); } set { this.value = value; } }
        public float AsSingle { get { return value == null ? 0 : Convert.ToSingle(value); } set { this.value = value; } }
        public double AsDouble { get { return value == null ? 0 : Convert.ToDouble(value); } set { this.value = value; } }
        public string AsString { get { return value == null ? "" : Convert.ToString(value); } set { this.value = value; } }

        public override string ToString() { return value == null ? "(empty)" : value.ToString(); }
    }
}
