// Stand-in for ComponentFactory.Krypton.Ribbon (Krypton Suite), which no registry here serves.
// Only Lang's ribbon loader uses these types: they hold the texts it sets, with the members it calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>
    /// Each ribbon type here only holds data in List collections. KryptonRibbon is a plain Control
    /// that draws no tabs, groups, quick-access buttons or application button, all of which the
    /// library ribbon shows, so setting these texts changes nothing on screen.
    /// </summary>
    public class RibbonStrings { public string MoreColors, RecentColors, StandardColors, ThemeColors, RecentDocuments; }

    public class RibbonAppButton
    {
        public string AppButtonText { get; set; }
        public string AppButtonToolTipBody { get; set; }
        public string AppButtonToolTipTitle { get; set; }
        public List<ButtonSpecAny> AppButtonSpecs { get; } = new List<ButtonSpecAny>();
        public KryptonContextMenuCollection AppButtonMenuItems { get; } = new KryptonContextMenuCollection();
    }

    public class KryptonRibbonItem : Component
    {
        public object Tag { get; set; }
        public string TextLine1 { get; set; }
        public string TextLine2 { get; set; }
        public string ToolTipBody { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public class KryptonRibbonQATButton : KryptonRibbonItem { }
    public class KryptonRibbonGroupButton : KryptonRibbonItem { }
    public class KryptonRibbonGroupLabel : KryptonRibbonItem { }
    public class KryptonRibbonGroupCheckBox : KryptonRibbonItem { }
    public class KryptonRibbonGroupRadioButton : KryptonRibbonItem { }
    public class KryptonRibbonGroupNumericUpDown : KryptonRibbonItem { public List<ButtonSpecAny> ButtonSpecs { get; } = new List<ButtonSpecAny>(); }
    public class KryptonRibbonGroupCustomControl : KryptonRibbonItem { public Control CustomControl { get; set; } }

    public class KryptonRibbonGroupContainer : Component { }
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer { public List<KryptonRibbonItem> Items { get; } = new List<KryptonRibbonItem>(); }
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer { public List<KryptonRibbonItem> Items { get; } = new List<KryptonRibbonItem>(); }

    public class KryptonRibbonGroup : KryptonRibbonItem { public List<KryptonRibbonGroupContainer> Items { get; } = new List<KryptonRibbonGroupContainer>(); }

    public class KryptonRibbonTab : Component
    {
        public object Tag { get; set; }
        public string Text { get; set; }
        public List<KryptonRibbonGroup> Groups { get; } = new List<KryptonRibbonGroup>();
    }

    public class KryptonRibbon : Control
    {
        public List<KryptonRibbonQATButton> QATButtons { get; } = new List<KryptonRibbonQATButton>();
        public RibbonStrings RibbonStrings { get; } = new RibbonStrings();
        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public List<KryptonRibbonTab> RibbonTabs { get; } = new List<KryptonRibbonTab>();
    }
}
