// Stand-in for the Krug host: the graphic elements of a mnemonic screen that scripts are attached to.
// Their properties are plain properties; setting one is printed by the host.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Host;
using Krug.Tools.Colors;
using Krug.Tools.Scripting;

namespace Krug.GraphicEngine
{
    /// <summary>The visibility state of an element: 0 hidden, 1 visible, other states by number.</summary>
    public enum VisibilityX { Hidden = 0, Visible = 1 }

    /// <summary>How far an element is filled from the bottom.</summary>
    public struct FillDirectionInfoY
    {
        public FillDirectionInfoY(float level) { Level = level; }
        public float Level { get; }
        public override string ToString() { return "fill " + Level; }
    }

    /// <summary>Raised by the host when the element must be redrawn.</summary>
    public class Transformation
    {
        public event EventHandler OnTransformation;
        public void Raise() { OnTransformation?.Invoke(this, EventArgs.Empty); }
    }

    public class Primitive : IScriptModuleClient
    {
        private readonly Dictionary<string, object> eventSources = new Dictionary<string, object>();
        private VisibilityX visibility = VisibilityX.Visible;

        public VisibilityX Visibility { get { return visibility; } set { Set(ref visibility, value); } }

        /// <summary>The element itself for "_primitive"; one Transformation or Reaction per name.</summary>
        public object GetEventSourceInstance(string name)
        {
            if (name == "_primitive") return this;
            lock (eventSources)
            {
                if (!eventSources.TryGetValue(name, out var source))
                {
                    if (name.StartsWith("Transformation_")) source = new Transformation();
                    else if (name.StartsWith("Reaction")) source = new Reaction();
                    else return null;
                    eventSources[name] = source;
                }
                return source;
            }
        }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            field = value;
            HostOutput.Print("set " + property + " = " + value);
        }
    }

    public class Group : Primitive { }

    public class Mnemoscheme : Group { }

    public class Figure : Primitive
    {
        private Color lineColor = Color.Black;
        public Color LineColor { get { return lineColor; } set { Set(ref lineColor, value); } }
    }

    public class ClosedFigure : Figure
    {
        private BrushX fillBrush = new BrushX(Color.White);
        private FillDirectionInfoY fillDirectionInfoY;
        public BrushX FillBrush { get { return fillBrush; } set { Set(ref fillBrush, value); } }
        public FillDirectionInfoY FillDirectionInfoY { get { return fillDirectionInfoY; } set { Set(ref fillDirectionInfoY, value); } }
    }
}

namespace Krug.GraphicEngine.Primitives
{
    public class Rectangle : ClosedFigure
    {
        private float height;
        public float Height { get { return height; } set { Set(ref height, value); } }
    }

    public class VolumeRectangle : Rectangle
    {
        private bool isInversion;
        public bool IsInversion { get { return isInversion; } set { Set(ref isInversion, value); } }
    }

    public class Ellipse : ClosedFigure { }

    public class Polygon : ClosedFigure { }

    public class Arc : Figure { }

    public class Polyline : Figure { }

    public class StrightLine : Figure { }

    public class Image : Primitive { }

    public class TextString : Primitive { }

    public class RtfText : Primitive
    {
        private string text = "";
        private Color textColor = Color.Black;
        public string Text { get { return text; } set { Set(ref text, value); } }
        public Color TextColor { get { return textColor; } set { Set(ref textColor, value); } }
    }
}

namespace Krug.GraphicEngine.Algorithms.Reactions
{
    /// <summary>Raised by the host when the operator clicks the element.</summary>
    public class Reaction
    {
        public event EventHandler ReactionStart;
        public void Raise() { ReactionStart?.Invoke(this, EventArgs.Empty); }
    }
}

namespace Krug.Tools.Colors
{
    /// <summary>A solid brush of one colour.</summary>
    public class BrushX
    {
        public BrushX(Color color) { Color = color; }
        public Color Color { get; }
        public override string ToString() { return "solid brush " + Color.Name; }
    }
}

namespace Krug.ObjectModel.AlarmService.GraphicalElement
{
    /// <summary>An events journal element of a screen.</summary>
    public class EventViewer : Krug.GraphicEngine.Primitive { }
}
