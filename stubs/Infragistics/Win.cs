// Stand-in for Infragistics.Win (Infragistics NetAdvantage): the Appearance object and the
// shared enums that the GarneTec dialogs set. They are stored values; UltraGrid maps the few
// it can onto its DataGridView.
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public string TextHAlignAsString { get; set; } = "Default";
    }

    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum UIElementBorderStyle
    {
        Default,
        Solid,
        Dotted
    }

    public enum GradientStyle
    {
        Default,
        Vertical,
        ForwardDiagonal
    }

    public enum GradientAlignment
    {
        Default,
        Element
    }

    public enum TextTrimming
    {
        Default,
        EllipsisCharacter
    }

    public enum HeaderStyle
    {
        Default,
        WindowsXPCommand
    }
}
