// Stand-in for ComponentFactory.Krypton.Navigator (Krypton Suite), which no registry here serves.
// KryptonNavigator shows its KryptonPages as tabs over the selected page; a page whose Visible is false
// has no tab, and the ButtonSpecNavigators of Button.ButtonSpecs show as buttons beside the tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>
    /// Each type here is a plain Windows Forms panel or a holder of settings. The navigator builds
    /// its tabs as flat Button controls in a FlowLayoutPanel header, and its ButtonSpecs as Buttons
    /// docked right, where the library draws both itself. The Bar and Panel settings and the
    /// close-button options are stored but never read, so they change nothing here.
    /// </summary>
    public enum ButtonDisplayLogic { None }
    public enum CloseButtonAction { None }
    public enum ButtonDisplay { Hide }
    public enum MapKryptonPageImage { LargeMedium }

    public class ButtonSpecNavigator : ButtonSpec { }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public ButtonSpecCollection<ButtonSpecNavigator> ButtonSpecs { get; } = new ButtonSpecCollection<ButtonSpecNavigator>();
    }

    public class NavigatorBar
    {
        public MapKryptonPageImage BarMapImage { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorPanel { public PaletteBackStyle PanelBackStyle { get; set; } }

    public class KryptonPage : Panel, ISupportInitialize
    {
        bool visible = true;
        internal KryptonNavigator Navigator;

        public KryptonPage()
        {
            StateCommon = new PaletteState3(this);
            StateCommon.Tab.Back.Changed += (s, e) => Navigator?.UpdateTabs();
        }

        public PaletteState3 StateCommon { get; }
        public string TextTitle { get; set; }
        public string TextDescription { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipBody { get; set; }
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        public Image ImageLarge { get; set; }

        /// <summary>Whether the page has a tab on its navigator.</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; Navigator?.UpdateTabs(); }
        }

        public override string Text { get { return base.Text; } set { base.Text = value; Navigator?.UpdateTabs(); } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonPageCollection : IEnumerable<KryptonPage>
    {
        readonly List<KryptonPage> pages = new List<KryptonPage>();
        readonly KryptonNavigator owner;
        internal KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }
        public KryptonPage this[int index] { get { return pages[index]; } }
        public void Add(KryptonPage page) { AddRange(new[] { page }); }
        public void AddRange(KryptonPage[] range) { foreach (KryptonPage page in range) { pages.Add(page); owner.Attach(page); } owner.UpdateTabs(); }
        public void Remove(KryptonPage page) { if (pages.Remove(page)) { owner.Detach(page); owner.UpdateTabs(); } }
        public bool Contains(KryptonPage page) { return pages.Contains(page); }
        public int IndexOf(KryptonPage page) { return pages.IndexOf(page); }
        public IEnumerator<KryptonPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    public class KryptonNavigator : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel strip = new FlowLayoutPanel();
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        readonly Panel header = new Panel();
        readonly Panel client = new Panel();
        KryptonPage selected;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            strip.Dock = DockStyle.Fill;
            strip.Name = "tabs";
            strip.WrapContents = false;
            buttons.Dock = DockStyle.Right;
            buttons.AutoSize = true;
            buttons.WrapContents = false;
            header.Dock = DockStyle.Top;
            header.Height = 32;
            header.Controls.Add(strip);
            header.Controls.Add(buttons);
            client.Dock = DockStyle.Fill;
            Controls.Add(client);
            Controls.Add(header);
            // Only Add and AddRange on the collection raise Changed, so removing or clearing
            // button specs leaves the shown buttons in place, unlike the library, which updates
            // its buttons.
            Button.ButtonSpecs.Changed += (s, e) => UpdateButtons();
        }

        public KryptonPageCollection Pages { get; }
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        /// <summary>
        /// Stored but unused, so pages cannot be dragged to a new order here, unlike in the library
        /// navigator.
        /// </summary>
        public bool AllowPageReorder { get; set; }
        public event EventHandler SelectedPageChanged;

        public KryptonPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && !Pages.Contains(value))) return;
                selected = value;
                foreach (KryptonPage page in Pages) ((Control)page).Visible = page == selected;
                UpdateTabs();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return selected == null ? -1 : Pages.IndexOf(selected); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        internal void Attach(KryptonPage page)
        {
            page.Navigator = this;
            page.Dock = DockStyle.Fill;
            ((Control)page).Visible = false;
            client.Controls.Add(page);
        }

        internal void Detach(KryptonPage page)
        {
            page.Navigator = null;
            client.Controls.Remove(page);
            if (page == selected) selected = null;
        }

        KryptonPage FirstVisible()
        {
            foreach (KryptonPage page in Pages) if (page.Visible) return page;
            return null;
        }

        internal void UpdateTabs()
        {
            if ((selected == null || !selected.Visible) && FirstVisible() != selected)
            {
                SelectedPage = FirstVisible();
                return;
            }
            strip.Controls.Clear();
            foreach (KryptonPage page in Pages)
            {
                if (!page.Visible) continue;
                KryptonPage target = page;
                System.Windows.Forms.Button tab = new System.Windows.Forms.Button();
                tab.Text = page.Text;
                tab.Name = "tab_" + page.Name;
                tab.AutoSize = true;
                tab.FlatStyle = FlatStyle.Flat;
                tab.Font = new Font(Font, page == selected ? FontStyle.Bold : FontStyle.Regular);
                tab.BackColor = page.StateCommon.Tab.Back.Color1.IsEmpty ? (page == selected ? SystemColors.Window : SystemColors.Control) : page.StateCommon.Tab.Back.Color1;
                tab.Click += (s, e) => SelectedPage = target;
                strip.Controls.Add(tab);
            }
        }

        void UpdateButtons()
        {
            buttons.Controls.Clear();
            foreach (ButtonSpecNavigator spec in Button.ButtonSpecs)
            {
                ButtonSpecNavigator target = spec;
                System.Windows.Forms.Button button = new System.Windows.Forms.Button();
                button.AutoSize = true;
                Action show = () =>
                {
                    button.Name = "button_" + target.UniqueName;
                    button.Text = target.Text;
                    button.Image = target.Image;
                    button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    button.Enabled = target.Enabled != ButtonEnabled.False;
                };
                show();
                spec.Changed += (s, e) => show();
                button.Click += (s, e) => target.PerformClick();
                buttons.Controls.Add(button);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
