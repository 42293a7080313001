// Stand-in for ComponentFactory.Krypton.Toolkit (Krypton Suite), which no registry here serves.
// Written from this project's callers only: each control is its Windows Forms counterpart and
// shows what its Values hold; palette and style members that only designer code sets are plain members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Each control here is its Windows Forms base class with Krypton members added. ContentValues
    /// passes text and image to the base control, and ButtonSpec and ButtonSpecCollection raise
    /// Changed for the navigator. The style enums and style properties are stored without effect,
    /// where the library renders every control through its palette.
    /// </summary>
    public enum PaletteBackStyle { ButtonCluster, ControlAlternate, ControlClient, ControlGroupBoxPanel, HeaderCustom1, PanelClient, WindowDocker, TabCustom2 }
    public enum PaletteState { Normal }
    public enum PaletteButtonStyle { Standalone }
    public enum PaletteRelativeAlign { Near, Center, Far, Inherit }
    public enum LabelStyle { NormalControl, NormalPanel, BoldControl, TitleControl, ToolTip, AlternateControl, AlertHighPriority, KeyTip }
    public enum VisualOrientation { Left, Right }
    public enum DataGridViewStyle { Mixed }
    public enum GridStyle { Sheet }
    public enum TabStyle { OneNote }
    public enum TabBorderStyle { SlantOutsizeFar }
    public enum ButtonEnabled { True, False }

    /// <summary>The palette: answers a real colour for every style.</summary>
    public class IPalette
    {
        /// <summary>
        /// IPalette is an interface in the library, but this stub makes it a class. Its
        /// GetBackColor1 ignores the state and gives a fixed system colour for each style, not the
        /// current theme's colour.
        /// </summary>
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            switch (style)
            {
                case PaletteBackStyle.ControlAlternate:
                case PaletteBackStyle.HeaderCustom1: return SystemColors.ControlLight;
                case PaletteBackStyle.ButtonCluster:
                case PaletteBackStyle.WindowDocker: return SystemColors.ControlDark;
                default: return SystemColors.Control;
            }
        }
    }

    public class KryptonGlobalStrings
    {
        public string Abort, Cancel, Close, Ignore, No, OK, Retry, Yes, Today;
    }

    public class KryptonManager : Component
    {
        static readonly IPalette palette = new IPalette();
        public static IPalette CurrentGlobalPalette { get { return palette; } }
        public IPalette GlobalPalette { get { return palette; } }
        /// <summary>
        /// KryptonMessageBox below calls the system MessageBox, not the library's styled dialog, so
        /// these strings are never shown.
        /// </summary>
        public KryptonGlobalStrings GlobalStrings { get; } = new KryptonGlobalStrings();
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    /// <summary>Text, extra text and image of a control; the owner shows "Text ExtraText" and the image.</summary>
    public class ContentValues
    {
        readonly Action<string> show;
        readonly Action<Image> showImage;
        string text = "", extraText, heading, description;
        Image image;

        public ContentValues(Action<string> show, Action<Image> showImage) { this.show = show; this.showImage = showImage; }

        public string Text { get { return text; } set { text = value ?? ""; Refresh(); } }
        public string ExtraText { get { return extraText; } set { extraText = value; Refresh(); } }
        public string Heading { get { return heading; } set { heading = value; show?.Invoke(value); } }
        public string Description { get { return description; } set { description = value; Refresh(); } }
        public Image Image { get { return image; } set { image = value; showImage?.Invoke(value); } }

        /// <summary>
        /// The library draws ExtraText as a separate short text beside Text, but this stub joins
        /// them with one space into the base control's Text. Heading replaces the shown text until
        /// Text, ExtraText or Description is set again.
        /// </summary>
        void Refresh()
        {
            string extra = extraText ?? description;
            show?.Invoke(string.IsNullOrEmpty(extra) ? text : text + " " + extra);
        }
    }

    public class PaletteText
    {
        readonly Control owner;
        PaletteRelativeAlign textH = PaletteRelativeAlign.Inherit;
        internal PaletteText(Control owner) { this.owner = owner; }
        public Color Color1 { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
        public Font Font { get { return owner.Font; } set { owner.Font = value; } }
        public PaletteRelativeAlign TextH
        {
            get { return textH; }
            set
            {
                textH = value;
                Label label = owner as Label;
                if (label != null) label.TextAlign = value == PaletteRelativeAlign.Far ? ContentAlignment.MiddleRight : value == PaletteRelativeAlign.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class PaletteBack
    {
        Color color1 = Color.Empty;
        internal event EventHandler Changed;
        public Color Color1 { get { return color1; } set { color1 = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class PaletteTab { public PaletteBack Back { get; } = new PaletteBack(); }

    public class PaletteState3
    {
        internal PaletteState3(Control owner) { ShortText = new PaletteText(owner); Content = ShortText; }
        public PaletteText ShortText { get; }
        public PaletteText Content { get; }
        public PaletteTab Tab { get; } = new PaletteTab();
    }

    public class ButtonSpec : Component
    {
        string text, uniqueName;
        Image image;
        ButtonEnabled enabled = ButtonEnabled.True;
        internal event EventHandler Changed;

        public string Text { get { return text; } set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string ExtraText { get; set; }
        public string UniqueName { get { return uniqueName; } set { uniqueName = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string ToolTipBody { get; set; }
        public string ToolTipTitle { get; set; }
        public bool AllowInheritToolTipTitle { get; set; }
        public object Tag { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ButtonEnabled Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler Click;
        public void PerformClick() { if (enabled != ButtonEnabled.False) Click?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonSpecAny : ButtonSpec { }

    public class ButtonSpecCollection<T> : List<T> where T : ButtonSpec
    {
        internal event EventHandler Changed;
        public new void Add(T item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<T> items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(s => base.Text = s, i => base.Image = i); TextImageRelation = TextImageRelation.ImageBeforeText; }
        public ContentValues Values { get; }
        public override string Text { get { return Values == null ? base.Text : Values.Text; } set { if (Values == null) base.Text = value; else Values.Text = value; } }
    }

    public class KryptonColorStrings { public string MoreColors, RecentColors, StandardColors, ThemeColors, NoColor; }

    public class KryptonColorButton : KryptonButton
    {
        /// <summary>
        /// No colour drop-down is shown and Strings is never read, unlike the library's colour
        /// button.
        /// </summary>
        public KryptonColorStrings Strings { get; } = new KryptonColorStrings();
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new ContentValues(s => base.Text = s, i => base.Image = i); StateCommon = new PaletteState3(this); AutoSize = true; ImageAlign = ContentAlignment.MiddleLeft; }
        public ContentValues Values { get; }
        public PaletteState3 StateCommon { get; }
        public override string Text { get { return Values == null ? base.Text : Values.Text; } set { if (Values == null) base.Text = value; else Values.Text = value; } }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(s => base.Text = s, i => base.Image = i); AutoSize = true; }
        public ContentValues Values { get; }
        public override string Text { get { return Values == null ? base.Text : Values.Text; } set { if (Values == null) base.Text = value; else Values.Text = value; } }
        public LabelStyle LabelStyle { get; set; }
        public VisualOrientation CheckPosition { get { return CheckAlign == ContentAlignment.MiddleRight ? VisualOrientation.Right : VisualOrientation.Left; } set { CheckAlign = value == VisualOrientation.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; } }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new ContentValues(s => base.Text = s, i => base.Image = i); AutoSize = true; }
        public ContentValues Values { get; }
        public override string Text { get { return Values == null ? base.Text : Values.Text; } set { if (Values == null) base.Text = value; else Values.Text = value; } }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new PaletteState3(this); }
        public PaletteState3 StateCommon { get; }
        /// <summary>
        /// Nothing listens to this collection, so its buttons are not shown inside the text box as
        /// they are in the library.
        /// </summary>
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; } = new ButtonSpecCollection<ButtonSpecAny>();
    }

    public class KryptonNumericUpDown : NumericUpDown { }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonBorderEdge : Label
    {
        public KryptonBorderEdge() { BorderStyle = BorderStyle.FixedSingle; AutoSize = false; }
        /// <summary>
        /// Stored only: the edge is a bordered label whatever the orientation, where the library
        /// draws a horizontal or vertical line.
        /// </summary>
        public Orientation Orientation { get; set; }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }

    public class KryptonGroupBox : GroupBox
    {
        public KryptonGroupBox() { Values = new ContentValues(s => base.Text = s, null); }
        public ContentValues Values { get; }
    }

    public class KryptonHeader : Label
    {
        public KryptonHeader() { Values = new ContentValues(s => base.Text = s, i => base.Image = i); }
        public ContentValues Values { get; }
    }

    public class KryptonHeaderGroup : GroupBox
    {
        public KryptonHeaderGroup() { ValuesPrimary = new ContentValues(s => base.Text = s, null); Controls.Add(Panel); Panel.Dock = DockStyle.Fill; }
        public ContentValues ValuesPrimary { get; }
        public Panel Panel { get; } = new Panel();
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; } = new ButtonSpecCollection<ButtonSpecAny>();
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
        public object Tag { get; set; }
    }

    public class KryptonContextMenuCollection : List<KryptonContextMenuItemBase> { }
    public class KryptonContextMenuItemCollection : List<KryptonContextMenuItemBase> { }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItemCollection Items { get; } = new KryptonContextMenuItemCollection();
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
    }

    public class KryptonContextMenu : Component
    {
        public object Tag { get; set; }
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
    }
}
