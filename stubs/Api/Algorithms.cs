// Stand-in for the Krug host: the transformation algorithms that map a bound value to an element property
// through a table of (input, output) pairs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Colors;
using Krug.Tools.Scripting;

namespace Krug.GraphicEngine.Algorithms
{
    public class InOutValuePair
    {
        public InOutValuePair(AttributeValue input, AttributeValue output) { Input = input; Output = output; }
        public AttributeValue Input { get; }
        public AttributeValue Output { get; }
    }

    public class InOutValuePairCollection : Collection<InOutValuePair> { }

    /// <summary>The colours of the discrete colour and brush tables, by algorithm Guid (set by the host).</summary>
    public static class AlgorithmPalettes
    {
        private static readonly Dictionary<Guid, Color[]> palettes = new Dictionary<Guid, Color[]>();
        public static readonly Color[] Default = { Color.Black, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.White };

        public static void Set(Guid algorithm, Color[] colors) { lock (palettes) palettes[algorithm] = colors; }
        public static void Clear() { lock (palettes) palettes.Clear(); }

        public static Color[] Of(Guid algorithm)
        {
            lock (palettes) return palettes.TryGetValue(algorithm, out var colors) ? colors : Default;
        }
    }

    /// <summary>The rules of the discrete and analog tables.</summary>
    internal static class Table
    {
        /// <summary>The output of the first pair whose input equals the bound value, or null.</summary>
        public static AttributeValue Match(BoundValue value, InOutValuePairCollection pairs)
        {
            object held = value?.GetValue().AsObject;
            if (held == null) return null;
            return pairs.FirstOrDefault(p => Same(p.Input.AsObject, held))?.Output;
        }

        /// <summary>Numbers and bools numerically (true = 1), anything else as text.</summary>
        private static bool Same(object input, object value)
        {
            if (input == null) return false;
            if (IsNumber(input) && IsNumber(value))
                return Convert.ToDouble(input, CultureInfo.InvariantCulture) == Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return Convert.ToString(input, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool IsNumber(object value)
        {
            return value is bool || value is byte || value is sbyte || value is short || value is ushort || value is int
                || value is uint || value is long || value is ulong || value is float || value is double || value is decimal || value is Enum;
        }

        /// <summary>Linear interpolation through the pairs' (input, output) points, clamped at the end points; null when the value is not a number.</summary>
        public static double? Interpolate(BoundValue value, InOutValuePairCollection pairs)
        {
            object held = value?.GetValue().AsObject;
            if (held == null || !IsNumber(held) || pairs.Count == 0) return null;
            double x = Convert.ToDouble(held, CultureInfo.InvariantCulture);
            var points = pairs.Select(p => new { X = Convert.ToDouble(p.Input.AsObject, CultureInfo.InvariantCulture), Y = p.Output.AsDouble })
                .OrderBy(p => p.X).ToList();
            if (x <= points[0].X) return points[0].Y;
            for (int i = 1; i < points.Count; i++)
                if (x <= points[i].X)
                    return points[i - 1].Y + (x - points[i - 1].X) * (points[i].Y - points[i - 1].Y) / (points[i].X - points[i - 1].X);
            return points[points.Count - 1].Y;
        }

        /// <summary>The palette entry of the matched state, or null.</summary>
        public static Color? Colour(BoundValue value, InOutValuePairCollection pairs, Guid algorithm)
        {
            var output = Match(value, pairs);
            var palette = AlgorithmPalettes.Of(algorithm);
            if (output == null || output.AsInt32 < 0 || output.AsInt32 >= palette.Length) return null;
            return palette[output.AsInt32];
        }
    }

    public static class AlgorithmBasicTransformVisibilityX
    {
        public static VisibilityX FunctionExpression(VisibilityX current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            var output = Table.Match(value, pairs);
            return output == null ? current : (VisibilityX)output.AsInt32;
        }
    }

    public static class AlgorithmBasicTransformColor
    {
        public static Color FunctionExpressionDiscret(Color current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            return Table.Colour(value, pairs, algorithm) ?? current;
        }
    }

    public static class AlgorithmBasicTransformBrushX
    {
        public static BrushX FunctionExpressionDiscret(BrushX current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            var colour = Table.Colour(value, pairs, algorithm);
            return colour == null ? current : new BrushX(colour.Value);
        }
    }

    public static class AlgorithmBasicTransformBool
    {
        public static bool FunctionExpression(bool current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            var output = Table.Match(value, pairs);
            return output == null ? current : output.AsInt32 != 0;
        }
    }

    public static class AlgorithmBasicTransformString
    {
        /// <summary>The matched output as text; with no pairs, the bound value as text.</summary>
        public static string FunctionExpressionDiscret(string current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            if (pairs.Count == 0) return value?.GetValue().AsObject == null ? current : value.GetValue().AsString;
            var output = Table.Match(value, pairs);
            return output == null ? current : output.AsString;
        }
    }

    public static class AlgorithmBasicTransformSingle
    {
        public static float FunctionExpressionAnalog(float current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            var result = Table.Interpolate(value, pairs);
            return result == null ? current : (float)result.Value;
        }
    }

    public static class AlgorithmBasicTransformFillDirectionInfoY
    {
        public static FillDirectionInfoY FunctionExpressionAnalog(FillDirectionInfoY current, BoundValue value, InOutValuePairCollection pairs, IScriptModuleClient client, Guid algorithm)
        {
            var result = Table.Interpolate(value, pairs);
            return result == null ? current : new FillDirectionInfoY((float)result.Value);
        }
    }
}
