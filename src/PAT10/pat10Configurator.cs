/*
 * Presents a PAT test configuration as a tabbed editor and turns the edited controls back into a
 * settings object. Assigning Settings stores the object and calls FillControl. FillControl walks
 * the manual, CL_I, CL_II, IEC and PRCD_10mA lists, keeps only the tests that
 * ValidateTestTypeAndMeter allows for the meter model, and adds one editor per test to the
 * matching panel. Reading Settings calls GetFromControl, which builds a fresh pat10Settings from
 * what the panels and the meter control hold, so it reflects user edits rather than the stored
 * object. CheckValudate runs CallCheckValue over every editor, marks failing tabs red and shows a
 * localized message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
 
 
using System.Drawing;
using System.Windows.Forms;

namespace PATConfigurator.PAT10
{
    public class pat10Configurator : UserControl
    {
        /// <summary>
        /// Language text used for the tab titles and the validation message, and passed to every
        /// child editor. Only the language constructor assigns it; the parameterless one leaves it
        /// unset.
        /// </summary>
        private Lang _lang;
        /// <summary>
        /// Holds the object last assigned through Settings. FillControl reads it and writes the
        /// PRCD limit numbering into it; the Settings getter never returns it.
        /// </summary>
        private pat10Settings _Settings;
        public pat10Configurator()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Builds the layout first through this(), then replaces each tab's placeholder title with
        /// text looked up by the class name and the page name. The lookups must come after
        /// InitializeComponent, because the pages do not exist before it.
        /// </summary>
        public pat10Configurator(string language)
            : this()
        {
           
            _lang = new Lang(Zasoby.LoadLang(language));


            pageManual.Text = _lang.ReadString("pat10Configurator", "pageManual", "pageManual");

            pageCL_I.Text = _lang.ReadString("pat10Configurator", "pageCL_I", "pageCL_I");

            pageCL_II.Text = _lang.ReadString("pat10Configurator", "pageCL_II", "pageCL_II");


            pageIEC.Text = _lang.ReadString("pat10Configurator", "pageIEC", "pageIEC");

            pagePRCD10mA.Text = _lang.ReadString("pat10Configurator", "pagePRCD10mA", "pagePRCD10mA");

            pageMeterSetting.Text = _lang.ReadString("pat10Configurator", "pageMeterSetting", "pageMeterSetting");
        }
        /// <summary>
        /// Setting fills the panels from the new value. Getting rebuilds a new object from the
        /// controls on every read, so two reads give two separate objects.
        /// </summary>
        public pat10Settings Settings
        {
            get
            {
                return GetFromControl();
            }
            set
            {
                _Settings = value;
                // FillControl adds editors to the panels as they stand and does not clear them
                // first.
                FillControl();
            }
        }


        /// <summary>
        /// Returns whether a test type is offered on the given meter model. Types with no branch
        /// below, such as RISO500V or RPE200mA, are allowed for every model. Example: RPE10A on
        /// PAT2 matches no model in its branch and returns false, while IDELTA on EasiPAT2 returns
        /// true.
        /// </summary>
        private bool ValidateTestTypeAndMeter(pat10Settings.meterModel model, pat10SettingsTest.TestType testTyp)
        {
            if (testTyp == pat10SettingsTest.TestType.RPE10A)
            {
                if (model == pat10Settings.meterModel.PAT10 ||
                   model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }
            if (testTyp == pat10SettingsTest.TestType.RISO250V)
            {
                if (model == pat10Settings.meterModel.PAT10 ||
                   model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }
            if (testTyp == pat10SettingsTest.TestType.ISUB)
            {
                if (model == pat10Settings.meterModel.PAT1 ||
                    model == pat10Settings.meterModel.PAT2 ||
                    model == pat10Settings.meterModel.PAT2E ||
                    model == pat10Settings.meterModel.PAT10)
                {
                    return true;
                }
                else { return false; }
            }
            if (testTyp == pat10SettingsTest.TestType.IDELTA)
            {

                if (model == pat10Settings.meterModel.PAT2E ||
                    model == pat10Settings.meterModel.PAT10 ||
                    model == pat10Settings.meterModel.EasiPAT2 || 
                    model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }
            if (testTyp == pat10SettingsTest.TestType.IT)
            {

                if (model == pat10Settings.meterModel.PAT2E ||
                    model == pat10Settings.meterModel.PAT10 ||
                    model == pat10Settings.meterModel.EasiPAT2 ||
                    model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }
            if (testTyp == pat10SettingsTest.TestType.PRCD_10mA)
            {

                if (model == pat10Settings.meterModel.PAT2E ||
                    model == pat10Settings.meterModel.PAT10 ||
                    model == pat10Settings.meterModel.EasiPAT2 ||
                    model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }

            if (testTyp == pat10SettingsTest.TestType.PRCD_30mA)
            {

                if (model == pat10Settings.meterModel.PAT2E ||
                    model == pat10Settings.meterModel.PAT10 ||
                    model == pat10Settings.meterModel.EasiPAT2 ||
                    model == pat10Settings.meterModel.EasiPAT10)
                {
                    return true;
                }
                else { return false; }
            }



            // Fallthrough for every test type that none of the branches above handles.
            return true;
        }

        private void FillControl()
        {
            // Manual tests always get a plain editor with false as its last argument, where the
            // other tabs pass true. No pair check is done for this list.
            for (int i = 0; i < _Settings.manual.Count; i++)
            {
                //test dostepne dla danego miernika
                if (ValidateTestTypeAndMeter(_Settings.Model, _Settings.manual[i].typ))
                {
                    flowLayoutPanel1.Controls.Add(new pat10SettingTestControl(_lang,_Settings.manual[i],this,false));
                }
            }
            for (int i = 0; i < _Settings.CL_I.Count; i++)
            {
                //test dostepne dla danego miernika
                if (ValidateTestTypeAndMeter(_Settings.Model, _Settings.CL_I[i].typ))
                {
                    // A RISO entry gets the combined editor only when the model supports both
                    // voltages. RISO500V always passes, so this comes down to RISO250V. On PAT10
                    // or EasiPAT10 the entry gets the combined editor. On PAT2E a RISO250V entry
                    // was already dropped by the check above, and a RISO500V entry falls through
                    // to a plain editor.
                    if (_Settings.CL_I[i].typ == pat10SettingsTest.TestType.RISO250V ||
                        _Settings.CL_I[i].typ == pat10SettingsTest.TestType.RISO500V)
                    {
                        
                        if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO250V) &&
                            ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO500V))
                        {
                            flowLayoutPanel2.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.CL_I[i], this));
                            // continue keeps the entry from also getting the plain editor at the
                            // end of the loop body.
                            continue;
                        }
                    }
                    // Same pair rule for RPE. RPE200mA always passes, so this depends only on
                    // RPE10A being allowed, which holds for PAT10 and EasiPAT10.
                    if (_Settings.CL_I[i].typ == pat10SettingsTest.TestType.RPE200mA ||
                        _Settings.CL_I[i].typ == pat10SettingsTest.TestType.RPE10A)
                    {
                        if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE200mA) &&
                            ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE10A))
                        {
                            flowLayoutPanel2.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.CL_I[i], this));
                            continue;
                        }
                    }

                    flowLayoutPanel2.Controls.Add(new pat10SettingTestControl(_lang,_Settings.CL_I[i],this,true));
                }
            }
            // CL_II applies only the RISO pair rule, so RPE entries here always get a plain
            // editor.
            for (int i = 0; i < _Settings.CL_II.Count; i++)
            {
                //test dostepne dla danego miernika
                if (ValidateTestTypeAndMeter(_Settings.Model, _Settings.CL_II[i].typ))
                {
                    if (_Settings.CL_II[i].typ == pat10SettingsTest.TestType.RISO250V || 
                        _Settings.CL_II[i].typ == pat10SettingsTest.TestType.RISO500V)
                    {
                        if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO250V) &&
                              ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO500V))
                        {
                            flowLayoutPanel3.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.CL_II[i], this));
                            continue;
                        }
                    }
                    flowLayoutPanel3.Controls.Add(new pat10SettingTestControl(_lang,_Settings.CL_II[i],this,true));
                }
            }
            // IEC follows the same two pair rules as CL_I.
            for (int i = 0; i < _Settings.IEC.Count; i++)
            {
                //test dostepne dla danego miernika
                if (ValidateTestTypeAndMeter(_Settings.Model, _Settings.IEC[i].typ))
                {
                    if (_Settings.IEC[i].typ == pat10SettingsTest.TestType.RISO250V ||
                     _Settings.IEC[i].typ == pat10SettingsTest.TestType.RISO500V)
                    {
                        if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO250V) &&
                              ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO500V))
                        {
                            flowLayoutPanel4.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.IEC[i], this));
                            continue;
                        }
                    }
                    if (_Settings.IEC[i].typ == pat10SettingsTest.TestType.RPE200mA ||
                        _Settings.IEC[i].typ == pat10SettingsTest.TestType.RPE10A)
                    {
                        if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE200mA) &&
                            ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE10A))
                        {
                            flowLayoutPanel4.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.IEC[i], this));
                            continue;
                        }
                    }
                    flowLayoutPanel4.Controls.Add(new pat10SettingTestControl(_lang,_Settings.IEC[i],this,true));
                }
            }

            //sprawdzenie czy mier

            if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.PRCD_10mA))
            {
                // Reached only when the model allows PRCD_10mA, that is PAT2E, PAT10, EasiPAT2 or
                // EasiPAT10. Otherwise the whole page is hidden, and GetFromControl then skips
                // reading it. prcdIndex counts the PRCD_10mA entries in list order.
                int prcdIndex = 0;
                for (int i = 0; i < _Settings.PRCD_10mA.Count; i++)
                {
                    //test dostepne dla danego miernika
                    if (ValidateTestTypeAndMeter(_Settings.Model, _Settings.PRCD_10mA[i].typ))
                    {
                        if (_Settings.PRCD_10mA[i].typ == pat10SettingsTest.TestType.RISO250V ||
                            _Settings.PRCD_10mA[i].typ == pat10SettingsTest.TestType.RISO500V)
                        {
                            if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO250V) &&
                                 ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RISO500V))
                            {
                                flowLayoutPanel5.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.PRCD_10mA[i], this));
                                continue;
                            }
                        }
                        if (_Settings.PRCD_10mA[i].typ == pat10SettingsTest.TestType.RPE200mA ||
                            _Settings.PRCD_10mA[i].typ == pat10SettingsTest.TestType.RPE10A)
                        {
                            if (ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE200mA) &&
                                ValidateTestTypeAndMeter(_Settings.Model, pat10SettingsTest.TestType.RPE10A))
                            {
                                flowLayoutPanel5.Controls.Add(new pat10SettingTestControlAgregat(_lang, _Settings.PRCD_10mA[i], this));
                                continue;
                            }
                        }
                        if (_Settings.PRCD_10mA[i].typ == pat10SettingsTest.TestType.PRCD_10mA)
                        {
                            
                            // Overwrites each PRCD_10mA entry's limit with its position among
                            // those entries, in the object held by _Settings, before its editor is
                            // built. Example: entries PRCD_10mA, RISO500V, PRCD_10mA give limits 0
                            // and 1, and the RISO entry is not counted.
                            _Settings.PRCD_10mA[i].limit = prcdIndex;
                            
                            prcdIndex++;
                        }
                            

                       
                        flowLayoutPanel5.Controls.Add(new pat10SettingTestControl(_lang,_Settings.PRCD_10mA[i],this,true));
                    }
                }
            }
            else
            {
                pagePRCD10mA.Visible = false;
            }
            // The language is handed to the meter control before its configuration is assigned.
            pat10meterControl1.setLang(_lang);
            pat10meterControl1.Configuration = _Settings.meterSetting;
            
        }


        /// <summary>
        /// Builds the result panel by panel, in each panel's control order, so each list comes back
        /// in the order FillControl added it. Controls of any other type are ignored. Tests that
        /// FillControl dropped for the model are in no panel, so they are absent from the returned
        /// lists.
        /// </summary>
        private pat10Settings GetFromControl()
        {
            pat10Settings ret = new pat10Settings();

            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                if (flowLayoutPanel1.Controls[i] is pat10SettingTestControl)
                {
                    ret.manual.Add(((pat10SettingTestControl)flowLayoutPanel1.Controls[i]).GetSettings());
                }
                else if (flowLayoutPanel1.Controls[i] is pat10SettingTestControlAgregat)
                {
                    ret.manual.Add(((pat10SettingTestControlAgregat)flowLayoutPanel1.Controls[i]).GetSettings());
                }
               
                 
                 
            }

            for (int i = 0; i < flowLayoutPanel2.Controls.Count; i++)
            {
                if (flowLayoutPanel2.Controls[i] is pat10SettingTestControl)
                {
                    ret.CL_I.Add(((pat10SettingTestControl)flowLayoutPanel2.Controls[i]).GetSettings());
                }
                else if (flowLayoutPanel2.Controls[i] is pat10SettingTestControlAgregat)
                {
                    ret.CL_I.Add(((pat10SettingTestControlAgregat)flowLayoutPanel2.Controls[i]).GetSettings());
                }

                 
            }
            for (int i = 0; i < flowLayoutPanel3.Controls.Count; i++)
            {
                if (flowLayoutPanel3.Controls[i] is pat10SettingTestControl)
                {
                    ret.CL_II.Add(((pat10SettingTestControl)flowLayoutPanel3.Controls[i]).GetSettings());
                }
                else if (flowLayoutPanel3.Controls[i] is pat10SettingTestControlAgregat)
                {
                    ret.CL_II.Add(((pat10SettingTestControlAgregat)flowLayoutPanel3.Controls[i]).GetSettings());
                }

                 
            }

            for (int i = 0; i < flowLayoutPanel4.Controls.Count; i++)
            {
                if (flowLayoutPanel4.Controls[i] is pat10SettingTestControl)
                {
                    ret.IEC.Add(((pat10SettingTestControl)flowLayoutPanel4.Controls[i]).GetSettings());
                }
                else if (flowLayoutPanel4.Controls[i] is pat10SettingTestControlAgregat)
                {
                    ret.IEC.Add(((pat10SettingTestControlAgregat)flowLayoutPanel4.Controls[i]).GetSettings());
                }

                 
            }

            //sprawdzenie czy page jest widzialny

            if (pagePRCD10mA.Visible)
            {
                // Read only when FillControl left the PRCD page visible. Otherwise both PRCD lists
                // stay as a new pat10Settings creates them.
                for (int i = 0; i < flowLayoutPanel5.Controls.Count; i++)
                {
                    if (flowLayoutPanel5.Controls[i] is pat10SettingTestControl)
                    {
                        ret.PRCD_10mA.Add(((pat10SettingTestControl)flowLayoutPanel5.Controls[i]).GetSettings());


                        //po dodaniu ma operacje dla pat10 wstawiamy odczyt z PRCD_10mA
                        pat10SettingsTest toAdd = ((pat10SettingTestControl)flowLayoutPanel5.Controls[i]).GetSettings();
                        // Each PRCD editor yields two entries. Its settings go to PRCD_10mA
                        // unchanged. A second GetSettings result is retagged as PRCD_30mA,
                        // whatever its own type was, and goes to PRCD_30mA, so both lists end up
                        // with the same length and order.
                        toAdd.typ = pat10SettingsTest.TestType.PRCD_30mA;
                        ret.PRCD_30mA.Add(toAdd);

                    }
                    else if (flowLayoutPanel5.Controls[i] is pat10SettingTestControlAgregat)
                    {
                        ret.PRCD_10mA.Add(((pat10SettingTestControlAgregat)flowLayoutPanel5.Controls[i]).GetSettings());


                        //po dodaniu ma operacje dla pat10 wstawiamy odczyt z PRCD_10mA
                        pat10SettingsTest toAdd = ((pat10SettingTestControlAgregat)flowLayoutPanel5.Controls[i]).GetSettings();
                        toAdd.typ = pat10SettingsTest.TestType.PRCD_30mA;
                        ret.PRCD_30mA.Add(toAdd);

                    }

                    
                }
            }
            // Meter settings come from the meter page control, not from _Settings.
            ret.meterSetting = pat10meterControl1.Configuration;
            return ret;
        }

        /// <summary>
        /// Validates every editor on each tab whose first child is a FlowLayoutPanel, so the meter
        /// page is skipped. On a tab, each passing editor resets the tab colour, and the first
        /// failing one paints it red and stops checking that tab. Later tabs are still checked, so
        /// every failing tab turns red. Example: editors that pass, fail and pass leave the tab red
        /// and the third editor unvalidated, and the method returns false. A tab with no editors
        /// keeps its earlier colour.
        /// </summary>
        internal bool CallCheckValue()
        {
            bool check=true;
            for (int i = 0; i < kryptonNavigator1.Pages.Count; i++)
			{
			    if(kryptonNavigator1.Pages[i].Controls[0] is FlowLayoutPanel)
                {
                    FlowLayoutPanel fp=(FlowLayoutPanel)kryptonNavigator1.Pages[i].Controls[0];
                    for (int ii = 0; ii < fp.Controls.Count; ii++)
                    {
                        if (fp.Controls[ii] is pat10SettingTestControl)
                        {
                            // ValidateChildren runs validation on the editor's child controls and
                            // returns false if any of them fails.
                            if (!((pat10SettingTestControl)fp.Controls[ii]).ValidateChildren())
                            {
                                kryptonNavigator1.Pages[i].StateCommon.Tab.Back.Color1=Color.Red;
                                check=false;
                                break;
                            }
                            else
                            {
                                kryptonNavigator1.Pages[i].StateCommon.Tab.Back.Color1 = Color.Empty;
                            }

                        }
                        else if (fp.Controls[ii] is pat10SettingTestControlAgregat)
                        {
                            if (!((pat10SettingTestControlAgregat)fp.Controls[ii]).ValidateChildren())
                            {
                                kryptonNavigator1.Pages[i].StateCommon.Tab.Back.Color1 = Color.Red;
                                check=false;
                                break;
                            }
                            else
                            {
                                kryptonNavigator1.Pages[i].StateCommon.Tab.Back.Color1 = Color.Empty;
                            }
                        }
                    }
                    // Repaints the tab so the colour change shows at once. The navigator itself is
                    // refreshed once after all tabs.
                    kryptonNavigator1.Pages[i].Refresh();
                }
			    
            

          
            }
            kryptonNavigator1.Refresh();
            return check;
        }


        /// <summary>
        /// Public entry point for validation. Returns true when every checked editor validates.
        /// Otherwise it shows the localized validateError text, owned by the form that holds this
        /// control, and returns false.
        /// </summary>
        public bool CheckValudate()
        {
            if (CallCheckValue())
            {
                return true;
            }
            else
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("pat10Configurator", "validateError", "validateError"));
                return false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds six navigator pages in the order manual, CL_I, CL_II, IEC, PRCD10mA and meter
        /// settings, each holding one docked child. CallCheckValue relies on that child being
        /// Controls[0]. FillControl and GetFromControl rely on flowLayoutPanel1 to 5 belonging to
        /// the first five pages in that order. Each panel flows top down, without wrapping and with
        /// auto scroll, so its editors stack in one scrolling column. Layout stays suspended until
        /// every page is configured, and the placeholder titles set here are replaced by the
        /// language constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageManual = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pageCL_I = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pageCL_II = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pageIEC = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pagePRCD10mA = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.pageMeterSetting = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pat10meterControl1 = new pat10meterControl();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).BeginInit();
            this.pageManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageCL_I)).BeginInit();
            this.pageCL_I.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageCL_II)).BeginInit();
            this.pageCL_II.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageIEC)).BeginInit();
            this.pageIEC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePRCD10mA)).BeginInit();
            this.pagePRCD10mA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageMeterSetting)).BeginInit();
            this.pageMeterSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.OneNote;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageManual,
            this.pageCL_I,
            this.pageCL_II,
            this.pageIEC,
            this.pagePRCD10mA,
            this.pageMeterSetting});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(586, 414);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageManual
            // 
            this.pageManual.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageManual.Controls.Add(this.flowLayoutPanel1);
            this.pageManual.Flags = 65534;
            this.pageManual.LastVisibleSet = true;
            this.pageManual.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new System.Drawing.Size(584, 387);
            this.pageManual.Text = "pageManual";
            this.pageManual.ToolTipTitle = "Page ToolTip";
            this.pageManual.UniqueName = "6E9618D92E0B4663E49B712542E53B60";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(584, 387);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // pageCL_I
            // 
            this.pageCL_I.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageCL_I.Controls.Add(this.flowLayoutPanel2);
            this.pageCL_I.Flags = 65534;
            this.pageCL_I.LastVisibleSet = true;
            this.pageCL_I.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageCL_I.Name = "pageCL_I";
            this.pageCL_I.Size = new System.Drawing.Size(584, 387);
            this.pageCL_I.Text = "pageCL_I";
            this.pageCL_I.ToolTipTitle = "Page ToolTip";
            this.pageCL_I.UniqueName = "17E9520F980E46F383A13BD4BAD67C3D";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(584, 387);
            this.flowLayoutPanel2.TabIndex = 1;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // pageCL_II
            // 
            this.pageCL_II.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageCL_II.Controls.Add(this.flowLayoutPanel3);
            this.pageCL_II.Flags = 65534;
            this.pageCL_II.LastVisibleSet = true;
            this.pageCL_II.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageCL_II.Name = "pageCL_II";
            this.pageCL_II.Size = new System.Drawing.Size(584, 387);
            this.pageCL_II.Text = "pageCL_II";
            this.pageCL_II.ToolTipTitle = "Page ToolTip";
            this.pageCL_II.UniqueName = "66411CE1EED047AA9BB356109BDFD807";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(584, 387);
            this.flowLayoutPanel3.TabIndex = 1;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // pageIEC
            // 
            this.pageIEC.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageIEC.Controls.Add(this.flowLayoutPanel4);
            this.pageIEC.Flags = 65534;
            this.pageIEC.LastVisibleSet = true;
            this.pageIEC.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageIEC.Name = "pageIEC";
            this.pageIEC.Size = new System.Drawing.Size(584, 387);
            this.pageIEC.Text = "pageIEC";
            this.pageIEC.ToolTipTitle = "Page ToolTip";
            this.pageIEC.UniqueName = "19EAA1390288414069830BC48ED45A35";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoScroll = true;
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(584, 387);
            this.flowLayoutPanel4.TabIndex = 1;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // pagePRCD10mA
            // 
            this.pagePRCD10mA.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pagePRCD10mA.Controls.Add(this.flowLayoutPanel5);
            this.pagePRCD10mA.Flags = 65534;
            this.pagePRCD10mA.LastVisibleSet = true;
            this.pagePRCD10mA.MinimumSize = new System.Drawing.Size(50, 50);
            this.pagePRCD10mA.Name = "pagePRCD10mA";
            this.pagePRCD10mA.Size = new System.Drawing.Size(584, 387);
            this.pagePRCD10mA.Text = "pagePRCD10mA";
            this.pagePRCD10mA.ToolTipTitle = "Page ToolTip";
            this.pagePRCD10mA.UniqueName = "BCA40D9173F84A9A1D895D6D1D2D7060";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoScroll = true;
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(584, 387);
            this.flowLayoutPanel5.TabIndex = 1;
            this.flowLayoutPanel5.WrapContents = false;
            // 
            // pageMeterSetting
            // 
            this.pageMeterSetting.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageMeterSetting.Controls.Add(this.pat10meterControl1);
            this.pageMeterSetting.Flags = 65534;
            this.pageMeterSetting.LastVisibleSet = true;
            this.pageMeterSetting.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageMeterSetting.Name = "pageMeterSetting";
            this.pageMeterSetting.Size = new System.Drawing.Size(584, 387);
            this.pageMeterSetting.Text = "pageMeterSetting";
            this.pageMeterSetting.ToolTipTitle = "Page ToolTip";
            this.pageMeterSetting.UniqueName = "D0CE200425734315F490D8A8E17D0B6E";
            // 
            // pat10meterControl1
            // 
            this.pat10meterControl1.AutoScroll = true;
            this.pat10meterControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pat10meterControl1.Location = new System.Drawing.Point(0, 0);
            this.pat10meterControl1.Name = "pat10meterControl1";
            this.pat10meterControl1.Size = new System.Drawing.Size(584, 387);
            this.pat10meterControl1.TabIndex = 0;
            // 
            // pat10Configurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonNavigator1);
            this.Name = "pat10Configurator";
            this.Size = new System.Drawing.Size(586, 414);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).EndInit();
            this.pageManual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageCL_I)).EndInit();
            this.pageCL_I.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageCL_II)).EndInit();
            this.pageCL_II.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageIEC)).EndInit();
            this.pageIEC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagePRCD10mA)).EndInit();
            this.pagePRCD10mA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageMeterSetting)).EndInit();
            this.pageMeterSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// flowLayoutPanel1 to 5 hold the editors of the manual, CL_I, CL_II, IEC and PRCD10mA
        /// pages, and pat10meterControl1 fills the meter settings page.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageManual;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageCL_I;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageCL_II;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageIEC;
        private ComponentFactory.Krypton.Navigator.KryptonPage pagePRCD10mA;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageMeterSetting;
        private pat10meterControl pat10meterControl1;
    }
}
