/*
 * Loads a meter settings file into a panel of checkboxes and text boxes, and writes the panel back
 * to that file. OpenFile stores the element and calls FillControl, which opens a MeterSettingClass
 * on the element's path and copies its values into the controls. Reading CurrentElement runs
 * SaveControl first, which writes the controls into the settings object and replaces
 * _currentElement with a new FilesStructure built from the object's file name. settingObiect is
 * shared by all three paths: it is replaced on each fill, created on demand by a save, and
 * disposed when the window handle is destroyed.
 */
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures;
using PAT815.ApplicationData;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace PATConfigurator.MeterSetting
{
    internal partial class developerMeterSettingControl : mainFormChildrenControl
    {
        /// <summary>
        /// Set by OpenFile, then replaced by a new FilesStructure on every SaveControl call. After
        /// the first read of CurrentElement it is no longer the instance passed to OpenFile.
        /// </summary>
        private FilesStructure _currentElement;
        /// <summary>
        /// Bound to one file path. FillControl disposes the old object before binding a new one, so
        /// at most one is held at a time.
        /// </summary>
        private MeterSettingClass settingObiect;

        public developerMeterSettingControl()
        {
            InitializeComponent();
            // Language loading and the palette lookup run only at runtime, not while the control
            // is open in the designer.
            if (LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime)
            {
                pat8xxConfigurator.lang.WczytajAutoDlaKontenera(this.Controls, false, "developerMeterSettingControl");
                // Matches the table background to the ButtonCluster back style that the designer
                // gives the navigator panel.
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCluster, PaletteState.Normal);
            }
        }
        /// <summary>
        /// Open setting file for edit
        /// </summary>
        /// <param name="currentElement"></param>
        internal void OpenFile(FilesStructure currentElement)
        {
            // The element must be stored before FillControl runs, because FillControl reads the
            // path from _currentElement.
            _currentElement = currentElement; FillControl();
        }
        /// <summary>
        /// CurrentElement if fiel doesnt exists return null;
        /// </summary>
        public FilesStructure CurrentElement
        {
            get
            {
                // Saving first means the file check below uses the path of the element that
                // SaveControl just rebuilt. The getter returns null when no file exists at that
                // path.
                SaveControl();
                if (File.Exists(_currentElement.FileInformation.Path))
                    return _currentElement;
                else
                    return null;
            }
        }
        /// <summary>
        /// Fill controll with exsisting value from setting file
        /// </summary>
        private void FillControl()
        {
            // Disposing here releases the previous file before the object is rebound to the newly
            // opened path.
            if (settingObiect != null)
                settingObiect.Dispose();
            settingObiect = new MeterSettingClass(_currentElement.FileInformation.Path);
            // If Open returns false, the controls keep whatever values they showed before.
            if (settingObiect.Open())
            {
                //set values for controll
                editDeviceControl_descriptionHide.Checked = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_descriptionHide, false);
                editDeviceControl_description1Hide.Checked = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description1Hide, false);
                editDeviceControl_description2Hide.Checked = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description2Hide, false);
                editDeviceControl_description3Hide.Checked = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description3Hide, false);

                editDeviceControl_descriptionName_Value.Text = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_descriptionName, "");
                // Each name checkbox is derived from its text. For example, a stored "" leaves the
                // text empty and the box unticked.
                editDeviceControl_descriptionName.Checked = !string.IsNullOrEmpty(editDeviceControl_descriptionName_Value.Text);
                editDeviceControl_description1Name_Value.Text = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description1Name, "");
                editDeviceControl_description1Name.Checked = !string.IsNullOrEmpty(editDeviceControl_description1Name_Value.Text);
                editDeviceControl_description2Name_Value.Text = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description2Name, "");
                editDeviceControl_description2Name.Checked = !string.IsNullOrEmpty(editDeviceControl_description2Name_Value.Text);
                editDeviceControl_description3Name_Value.Text = settingObiect.Get(MeterSettingClass.settingKey.editDeviceControl_description3Name, "");
                editDeviceControl_description3Name.Checked = !string.IsNullOrEmpty(editDeviceControl_description3Name_Value.Text);
            }
        }
        /// <summary>
        /// Save control to file
        /// </summary>
        private void SaveControl()
        {
            //create object
            if (settingObiect == null)
            {
                // This branch runs only when nothing has been filled yet. With no element either,
                // the settings go to meterConfiguration.sqlite in the temp folder.
                if (_currentElement != null)
                    settingObiect = new MeterSettingClass(_currentElement.FileInformation.Path);
                else
                    settingObiect = new MeterSettingClass(Path.GetTempPath() + "meterConfiguration.sqlite");
            }
            //clear buffer
            settingObiect.ClearBuffer();
            //save value
            if (editDeviceControl_descriptionHide.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_descriptionHide, editDeviceControl_descriptionHide.Checked);
            // After ClearBuffer, only ticked hide flags are written, so an unticked flag is absent
            // from the buffer. FillControl reads an absent flag back as its default of false.
            if (editDeviceControl_description1Hide.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description1Hide, editDeviceControl_description1Hide.Checked);
            if (editDeviceControl_description2Hide.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description2Hide, editDeviceControl_description2Hide.Checked);
            if (editDeviceControl_description3Hide.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description3Hide, editDeviceControl_description3Hide.Checked);
            // A name is written only when its box is ticked and its trimmed text is non-empty. For
            // example, "  " with a tick writes nothing, and on the next fill that row loads as
            // empty and unticked.
            if (!string.IsNullOrEmpty(editDeviceControl_descriptionName_Value.Text.Trim()) && editDeviceControl_descriptionName.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_descriptionName, editDeviceControl_descriptionName_Value.Text.Trim());
            if (!string.IsNullOrEmpty(editDeviceControl_description1Name_Value.Text.Trim()) && editDeviceControl_description1Name.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description1Name, editDeviceControl_description1Name_Value.Text.Trim());
            if (!string.IsNullOrEmpty(editDeviceControl_description2Name_Value.Text.Trim()) && editDeviceControl_description2Name.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description2Name, editDeviceControl_description2Name_Value.Text.Trim());
            if (!string.IsNullOrEmpty(editDeviceControl_description3Name_Value.Text.Trim()) && editDeviceControl_description3Name.Checked)
                settingObiect.Set(MeterSettingClass.settingKey.editDeviceControl_description3Name, editDeviceControl_description3Name_Value.Text.Trim());

            // The save result is passed on only through Overwrite in the branch where the file
            // exists.
            bool saved = settingObiect.SaveBuffer();
            //set result filestructure
            if (settingObiect.FileConfigurationExists)
            {
                // When the configuration file exists, the rebuilt element points at it and carries
                // the save result in Overwrite.
                _currentElement = new FilesStructure();
                _currentElement.Destinition = null;
                _currentElement.FileInformation = new FileParameters();
                _currentElement.FileInformation.Path = settingObiect.FileName;
                _currentElement.FileInformation.Type = FileParameters.FileType.DMD;
                _currentElement.FileInformation.Description = null;
                _currentElement.Overwrite = saved;
                _currentElement.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.OTHERS;
            }
            else
            {
                // Otherwise the rebuilt element has the same path and type, but it is marked
                // Delete instead of carrying the save result.
                _currentElement = new FilesStructure();
                _currentElement.Destinition = null;
                _currentElement.FileInformation = new FileParameters();
                _currentElement.FileInformation.Path = settingObiect.FileName;
                _currentElement.FileInformation.Type = FileParameters.FileType.DMD;
                _currentElement.FileInformation.Description = null;
                _currentElement.Delete = true;
                _currentElement.StructureType = DaslFetcher.Structures.Base.MemoryStructure.MemoryType.OTHERS;
            }
        }
        #region VIRTUAL
        /// <summary>
        /// The object is set to null after disposal, so a later SaveControl creates a fresh one
        /// instead of reusing a disposed one.
        /// </summary>
        protected override void DestroyHandle()
        {
            base.DestroyHandle();
            if (settingObiect != null)
            { settingObiect.Dispose(); settingObiect = null; }
            GC.Collect();
        }
        #endregion
    }
}
