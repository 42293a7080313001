/*
 * Hosts three navigator pages, for meter settings, developer meter settings and automatic
 * procedures, and routes configuration files into their child controls. Both constructors with
 * arguments build the shared static Lang from Zasoby.LoadLang before filling the controls: one
 * takes ready FilesStructure entries, the other first turns file paths into entries in OpenFile.
 * FillControls sends each entry to the matching child control and unhides pages, and
 * PrepareSerwiceView, rerun by the serviceMode setter, applies service mode. GetConfiguration
 * gathers entries from the visible pages and then disposes the child controls, and DestroyHandle
 * releases whatever is still held.
 */
using DaslFetcher.Structures;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PATConfigurator.MeterSetting;
using PATConfigurator.Procedures;

namespace PATConfigurator
{
    using System.IO;

    using ComponentFactory.Krypton.Toolkit;

    using DaslFetcher;

    public partial class pat8xxConfigurator: UserControl
    {
        /// <summary>
        /// Entries to show, set by the constructor or by OpenFile; null after DestroyHandle and
        /// never set by the parameterless constructor.
        /// </summary>
        private FilesStructure[] _structures;
        private bool _serwiceMode;

        public pat8xxConfigurator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WczytajAutoDlaKontenera runs after InitializeComponent because it is given
        /// this.Controls, which only holds the pages once they are created; FillControls comes last
        /// so it works on the built controls.
        /// </summary>
        public pat8xxConfigurator(FilesStructure[] structures, string language)
            
        {
            this._structures = structures;

            lang = new Lang(Zasoby.LoadLang(language));
            this.InitializeComponent();
            lang.WczytajAutoDlaKontenera(this.Controls, false, "pat8xxConfigurator");
            this.FillControls();
        }

        public pat8xxConfigurator(string[] files, string language)
        {
            lang = new Lang(Zasoby.LoadLang(language));
            this.InitializeComponent();

            lang.WczytajAutoDlaKontenera(this.Controls, false, "pat8xxConfigurator");
            // All pages start hidden so that only pages backed by a recognised file are shown;
            // OpenFile and FillControls unhide them again.
            this.pageAutoProcedure.Visible = false;
            this.pageDevelopSetting.Visible = false;
            this.pageSettings.Visible = false;

            this.OpenFile(files);
        }

        /// <summary>
        /// Every assignment, even of the current value, reruns PrepareSerwiceView, so the pages
        /// follow the new mode at once.
        /// </summary>
        public bool serviceMode
        {
            get { return this._serwiceMode; }
            set
            {
                this._serwiceMode = value;
                this.PrepareSerwiceView();
            }
        }

        /// <summary>
        /// The child controls are null-checked because GetConfiguration and DestroyHandle set them
        /// to null. When the procedures page is hidden, its viewer is reset to its default state
        /// and the page is shown, so after this call that page is visible whenever the viewer
        /// exists.
        /// </summary>
        private void PrepareSerwiceView()
        {
            if (this.pageDevelopSetting != null)
            {
                this.pageDevelopSetting.Visible = this._serwiceMode;
            }

            if (this.controlAutoProceduresListViewer1 != null)
            {
                this.controlAutoProceduresListViewer1.SerwiceMode = this._serwiceMode;
                if (!this.pageAutoProcedure.Visible)
                {
                    this.controlAutoProceduresListViewer1.prepareDefaultState();
                    this.pageAutoProcedure.Visible = true;
                }
            }

            if (this.meterSetingControl != null)
            {
                this.meterSetingControl.ServiceMode = this._serwiceMode;
            }
        }

        /// <summary>
        /// Only existing files with recognised names become entries, matched without regard to
        /// case, and all of them are typed ManualFile; anything else is skipped. For example
        /// "UserProcedure1.PROC" has extension ".proc" once lowered and its name starts with
        /// "userprocedure", so it becomes an AutoProc entry.
        /// </summary>
        private void OpenFile(string[] files)
        {
            List<FilesStructure> list = new List<FilesStructure>();
            for (int i = 0; i < files.Length; i++)
            {
                string str = files[i];
                if (File.Exists(str))
                {
                    string fileName = Path.GetFileName(str);
                    if (Path.GetExtension(str).ToLower() == ".proc".ToLower())
                    {
                        if (fileName.ToLower().StartsWith("autoProcedure".ToLower()))
                        {
                            this.pageAutoProcedure.Visible = true;
                            FilesStructure item = new FilesStructure();
                            item.FileInformation = new FileParameters();
                            item.FileInformation.Path = str;
                            item.FileInformation.Type = FileParameters.FileType.ManualFile;
                            item.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.AutoProc;
                            list.Add(item);
                        }
                        else if (fileName.ToLower().StartsWith("userProcedure".ToLower()))
                        {
                            this.pageAutoProcedure.Visible = true;
                            FilesStructure item = new FilesStructure();
                            item.FileInformation = new FileParameters();
                            item.FileInformation.Path = str;
                            item.FileInformation.Type = FileParameters.FileType.ManualFile;
                            item.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.AutoProc;
                            list.Add(item);
                        }
                    }
                    else if (fileName.ToLower() == "settings.db".ToLower())
                    {
                        FilesStructure item = new FilesStructure();
                        item.FileInformation = new FileParameters();
                        item.FileInformation.Path = str;
                        item.FileInformation.Type = FileParameters.FileType.ManualFile;
                        item.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.SettingFile;
                        list.Add(item);
                    }
                    else if (fileName.ToLower() == "dictionary.db".ToLower())
                    {
                        FilesStructure item = new FilesStructure();
                        item.FileInformation = new FileParameters();
                        item.FileInformation.Path = str;
                        item.FileInformation.Type = FileParameters.FileType.ManualFile;
                        item.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.SettingFile;
                        list.Add(item);
                    }
                    else if (fileName.ToLower() == "meterConfiguration.sqlite".ToLower())
                    {
                        FilesStructure item = new FilesStructure();
                        item.FileInformation = new FileParameters();
                        item.FileInformation.Path = str;
                        item.FileInformation.Type = FileParameters.FileType.ManualFile;
                        item.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.SettingFile;
                        list.Add(item);
                    }
                }
            }
            this._structures = list.ToArray();
            this.FillControls();
        }

        /// <summary>
        /// Entries already typed as develop procedures go straight to the procedures viewer.
        /// ManualFile entries are routed by path ending: ".proc" files are retyped first,
        /// meterConfiguration.sqlite goes to the developer control, and any other ManualFile goes
        /// to the settings control. Entries of any other type are ignored.
        /// </summary>
        private void FillControls()
        {
            try
            {
                for (int i = 0; i < this._structures.Length; i++)
                {
                    FilesStructure structure = this._structures[i];
                    if ((structure.FileInformation.Type == FileParameters.FileType.DevelopAutoProcedure) || (structure.FileInformation.Type == FileParameters.FileType.DevelopUserProcedure))
                    {
                        this.controlAutoProceduresListViewer1.OpenAutoProcedure(structure);
                    }
                    else if (structure.FileInformation.Type == FileParameters.FileType.ManualFile)
                    {
                        if (structure.FileInformation.Path.EndsWith(".proc", StringComparison.OrdinalIgnoreCase))
                        {
                            // Only a path ending exactly in "userProcedure.proc" counts as a user
                            // procedure; "userProcedure2.proc" does not match and becomes
                            // DevelopAutoProcedure.
                            if (structure.FileInformation.Path.EndsWith("userProcedure.proc", StringComparison.OrdinalIgnoreCase))
                            {
                                structure.FileInformation.Type = FileParameters.FileType.DevelopUserProcedure;
                            }
                            else
                            {
                                structure.FileInformation.Type = FileParameters.FileType.DevelopAutoProcedure;
                            }
                            this.controlAutoProceduresListViewer1.OpenAutoProcedure(structure);
                        }
                        else if (structure.FileInformation.Path.EndsWith("meterConfiguration.sqlite", StringComparison.OrdinalIgnoreCase))
                        {
                            this.developerMeterSettingControl.OpenFile(structure);
                        }
                        else
                        {
                            this.meterSetingControl.OpenFile(structure);
                            this.pageSettings.Visible = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                KryptonMessageBox.Show(exception.Message);
            }
            finally
            {
                // Runs whether or not loading failed, so service mode and page visibility are
                // always applied.
                this.PrepareSerwiceView();
            }
        }

        /// <summary>
        /// The settings page adds two entries, settings and dictionary, the developer page adds one
        /// only when it is non-null, and the procedures page adds all of its procedures.
        /// </summary>
        public FilesStructure[] GetConfiguration()
        {
            List<FilesStructure> structures = new List<FilesStructure>();
            if (this.pageSettings.Visible)
            {
                structures.Add(this.meterSetingControl.CurrentElementSettings);
                structures.Add(this.meterSetingControl.CurrentElementDictionary);
            }
            if (this.pageDevelopSetting.Visible)
            {
                FilesStructure structure = this.developerMeterSettingControl.CurrentElement;

                if (structure != null)
                {
                    structures.Add(structure);
                }
            }
            if (this.pageAutoProcedure.Visible)
            {
                structures.AddRange(this.controlAutoProceduresListViewer1.GetProcedures());
            }

            // The child controls are disposed and nulled only after their data is collected; a
            // second call would then dereference null, so call this once per instance.
            this.controlAutoProceduresListViewer1.Dispose();
            this.controlAutoProceduresListViewer1 = null;

            this.meterSetingControl.Dispose();
            this.meterSetingControl = null;

            this.developerMeterSettingControl.Dispose();
            this.developerMeterSettingControl = null;

            return structures.ToArray();
        }

        /// <summary>
        /// Children that GetConfiguration has not already released are disposed here. Because lang
        /// is static, clearing it affects every instance until a constructor assigns it again.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (this.meterSetingControl != null)
            {
                this.meterSetingControl.Dispose();
                this.meterSetingControl = null;
            }
            if (this.controlAutoProceduresListViewer1 != null)
            {
                this.controlAutoProceduresListViewer1.Dispose();
                this.controlAutoProceduresListViewer1 = null;
            }
            if (this.developerMeterSettingControl != null)
            {
                this.developerMeterSettingControl.Dispose();
                this.developerMeterSettingControl = null;
            }
            if (lang != null)
            {
                lang = null;
            }
            if (this._structures != null)
            {
                Array.Clear(this._structures, 0, this._structures.Length);
                this._structures = null;
            }
            base.DestroyHandle();
            GC.Collect();
        }

        /// <summary>
        /// Language names for Zasoby.LoadLang; a name with no matching resource falls back to EN
        /// there.
        /// </summary>
        internal static string[] subportedLang = new string[] { "EN", "PL", "NZ", "RU", "NL" };
        /// <summary>
        /// Shared by every instance and replaced by each constructor with arguments, so the most
        /// recently built control decides the language.
        /// </summary>
        internal static Lang lang = null;
    }
}
