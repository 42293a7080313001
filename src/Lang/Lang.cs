/*
 * Applies translated strings from a language file to Windows Forms and Krypton controls, context
 * menus, ribbons and tool strips. Each Lang wraps one Napisy instance, created in its constructor,
 * and every loader asks it for a string by section and key, most often the form's section name and
 * the control's Name or Tag. WczytajAutoDlaKontenera walks a control tree recursively and picks a
 * handler by control type, passing ribbons to LoadLangToRibbon and Krypton buttons, labels and
 * button specs to shared helpers. Context menus, tool strips and the KryptonManager global strings
 * have their own entry points that callers invoke separately.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Xml;
using PATConfigurator2;

/// <summary>
/// Holds the loaded language data and pushes its strings onto UI objects; subclasses can override
/// CzyPominacBoWczytaSieSama to keep selected controls out of the automatic walk.
/// </summary>
internal class Lang
{
	private System.Windows.Forms.ToolTip _ToolTiper;

	public System.Windows.Forms.ToolTip ToolTiper
	{
		set
		{
			this._ToolTiper = value;
		}
	}

	/// <summary>
	/// Every lookup in this class goes through this object, so it must be set by one of the
	/// constructors before any loader runs.
	/// </summary>
	public Napisy langfile;

	private string fileName;

	private string rootName;

	/// <summary>
	/// Builds the lookup object from a file path and the given root element name; the path and root
	/// are also kept in fields.
	/// </summary>
	public Lang(string fileName, string rootName)
	{
		this.fileName = fileName;
		this.rootName = rootName;
		this.langfile = new Napisy(fileName, rootName, false);
	}

	/// <summary>
	/// Same as the two-argument form with the root fixed to "Settings".
	/// </summary>
	public Lang(string fileName) : this(fileName, "Settings")
	{
	}

	/// <summary>
	/// Reads the language data from an already open stream; only the stream is passed on, so
	/// rootName is stored here but does not reach the Napisy instance.
	/// </summary>
	public Lang(System.IO.Stream file, string rootName)
	{
		this.rootName = rootName;
		this.langfile = new Napisy(file);
	}

	public Lang(System.IO.Stream file) : this(file, "Settings")
	{
	}

	/// <summary>
	/// Wraps an XmlDocument that is already loaded, with the root recorded as "Settings".
	/// </summary>
	public Lang(System.Xml.XmlDocument xmlDocument)
	{
		this.rootName = "Settings";
		this.langfile = new Napisy(xmlDocument);
	}

	/// <summary>
	/// Unlike most loaders below, this wrapper post-processes the value: every literal "#47"
	/// becomes a slash, so a stored "A#47B" comes back as "A/B". A null result, which a null
	/// default allows, is passed through as null.
	/// </summary>
	public string ReadString(string section, string name, string defaultValue)
	{
		string tekst = this.langfile.ReadString(section, name, defaultValue);
		if (tekst != null)
		{
			return tekst.Replace("#47", "/");
		}
		return null;
	}
	/// <summary>
	/// Reads a named value under section and name with no "#47" substitution, in contrast to
	/// ReadString above.
	/// </summary>
	public string ReadStringFromValue(string section, string name, string valueName, string defaultValue)
	{
		return this.langfile.ReadStringExactValue(section, name, valueName, defaultValue);
	}

	/// <summary>
	/// Convenience overload that passes no skip list.
	/// </summary>
	public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool CzyToForma, string nazwaFormy)
	{
		WczytajAutoDlaKontenera(controls, CzyToForma, nazwaFormy, null);
	}

	/// <summary>
	/// Returning true makes the walk skip the control completely, children included; the base class
	/// skips nothing.
	/// </summary>
	public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
	{
		return false;
	}

	/// <summary>
	/// Recursive translator for a control collection: each control is matched against the type
	/// checks in order, and most branches end with continue, so a control gets at most one handler.
	/// Controls that match no special case fall through to a plain Name lookup and a descent into
	/// their own Controls.
	/// </summary>
	public void WczytajAutoDlaKontenera(Control.ControlCollection kontener, bool CzyToForma, string nazwaFormy, System.Collections.Generic.List<string> skipControls)
	{
		// When the collection belongs to a form, the caption is looked up under the form's Name
		// and the current Text is the default, so a missing entry leaves the caption as it was.
		if (CzyToForma)
		{
			((Form)kontener.Owner).Text = this.langfile.ReadString(nazwaFormy, ((Form)kontener.Owner).Name, ((Form)kontener.Owner).Text);
		}

		string tekst;
		foreach (System.Windows.Forms.Control kontrolka in kontener)
		{
			// Checked first, so an overriding subclass can stop even ribbons and navigators from
			// being touched.
			if (CzyPominacBoWczytaSieSama(kontrolka))
				continue;

			if (kontrolka is KryptonRibbon)
			{
				var _r = (KryptonRibbon)kontrolka;
				this.LoadLangToRibbon(nazwaFormy, ref _r);
				continue;
			}

			// The helper returns true for KryptonButton, KryptonLabel and KryptonColorButton, and
			// those controls are not searched for children.
			if (LoadTextToKryptonButtonOrKryptonLabel(kontrolka, nazwaFormy))
			{
				continue;
			}

			// Each page is keyed by its Name with separate Text, TextDescription, TextTitle and
			// ToolTipBody values; a missing value leaves that property unchanged. Page contents
			// are translated through the overload without a skip list.
			if (kontrolka is KryptonNavigator)
			{
				for (int i = 0; i < ((KryptonNavigator)kontrolka).Pages.Count; i++)
				{
					KryptonPage krp = ((KryptonNavigator)kontrolka).Pages[i];
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, krp.Name, "Text", null);
					if (tekst != null)
					{
						krp.Text = tekst;
					}
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, krp.Name, "TextDescription", null);
					if (tekst != null)
					{
						krp.TextDescription = tekst;
					}
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, krp.Name, "TextTitle", null);
					if (tekst != null)
					{
						krp.TextTitle = tekst;
					}
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, krp.Name, "ToolTipBody", null);
					// The tooltip title is copied from TextTitle after that has been set, so a
					// translated title carries over to the tooltip.
					if (tekst != null)
					{
						krp.ToolTipTitle = krp.TextTitle;
						krp.ToolTipBody = tekst;
					}
					this.WczytajAutoDlaKontenera(krp.Controls, false, nazwaFormy);
				}

				continue;
			}

			// There is no continue here: after the heading is set, a group box also goes through
			// the plain Name lookup and the descent into its children at the end of the loop.
			if (kontrolka is KryptonGroupBox)
			{
				tekst = this.langfile.ReadStringExactValue(nazwaFormy, ((KryptonGroupBox)kontrolka).Name, "value", null);
				if (tekst != null)
				{
					((KryptonGroupBox)kontrolka).Values.Heading = tekst;
				}
			}

			// The primary heading comes from the "PrimaryHeading" value, then the inner panel's
			// controls are translated recursively and each header button spec gets its text
			// through LoadTextToKryptonButton.
			if (kontrolka is KryptonHeaderGroup)
			{
				tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "PrimaryHeading", null);
				if (tekst != null)
				{
					((KryptonHeaderGroup)kontrolka).ValuesPrimary.Heading = tekst;
				}
				if (((KryptonHeaderGroup)kontrolka).Panel.Controls.Count > 0)
				{
					this.WczytajAutoDlaKontenera(((KryptonHeaderGroup)kontrolka).Panel.Controls, false, nazwaFormy, skipControls);
				}
				for (int i = 0; i < ((KryptonHeaderGroup)kontrolka).ButtonSpecs.Count; i++)
				{
					this.LoadTextToKryptonButton(((KryptonHeaderGroup)kontrolka).ButtonSpecs[i], nazwaFormy);
				}
				continue;
			}

			// A plain string under the control's Name sets Text; only when it is absent are the
			// "Text1" and "Text2" values used for the heading and the description.
			if (kontrolka is KryptonHeader)
			{
				tekst = this.langfile.ReadString(nazwaFormy, kontrolka.Name, null);
				if (tekst != null)
				{
					kontrolka.Text = tekst;
				}
				else
				{
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
					if (tekst != null)
					{
						((KryptonHeader)kontrolka).Values.Heading = tekst;
					}

					tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
					if (tekst != null)
					{
						((KryptonHeader)kontrolka).Values.Description = tekst;
					}
				}
				continue;
			}

			// Text boxes first try a plain string for their Text; the button specs attached to the
			// box are translated only on the path where no plain string was found.
			if (kontrolka is KryptonTextBox)
			{
				tekst = this.langfile.ReadString(nazwaFormy, kontrolka.Name, null);
				if (tekst != null)
				{
					kontrolka.Text = tekst;
				}
				else
				{
					tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
					if (tekst != null && kontrolka is KryptonHeader)
					{
						((KryptonHeader)kontrolka).Values.Heading = tekst;
					}

					tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
					if (tekst != null && kontrolka is KryptonHeader)
					{
						((KryptonHeader)kontrolka).Values.Description = tekst;
					}

					for (int j = 0; j < ((KryptonTextBox)kontrolka).ButtonSpecs.Count; j++)
					{
						this.LoadTextToKryptonButton(((KryptonTextBox)kontrolka).ButtonSpecs[j], nazwaFormy);
					}
				}
				continue;
			}

			// Default case for any other control: a found string replaces Text, and null, which is
			// the default here, leaves Text as it is.
			tekst = this.langfile.ReadString(nazwaFormy, kontrolka.Name, null);
			if (tekst != null)
			{
				kontrolka.Text = tekst;
			}

			// The descent reaches panels, split containers and similar hosts, so nested controls
			// are translated under the same section.
			if (kontrolka.Controls.Count > 0)
			{
				this.WczytajAutoDlaKontenera(kontrolka.Controls, false, nazwaFormy, skipControls);
			}
		}
	}

	/// <summary>
	/// Translates a KryptonContextMenu using menu.Tag as the section and each item's Tag as the
	/// key, reading the "value" entry.
	/// </summary>
	public void ReadKryptonContextMenu(KryptonContextMenu menu)
	{
		this.ReadKryptonContextItems(menu, menu.Items);
	}

	/// <summary>
	/// Walks a top-level menu collection: item groups go to ReadKryptonContextMenuItems, and single
	/// items are translated and then searched for sub-items. The two methods call each other, so
	/// nesting of any depth is covered.
	/// </summary>
	private void ReadKryptonContextItems(KryptonContextMenu menu, KryptonContextMenuCollection _items)
	{
		foreach (object item in _items)
		{
			if (item is KryptonContextMenuItems)
			{
				KryptonContextMenuItems ktxmi = item as KryptonContextMenuItems;
				if (ktxmi != null)
					this.ReadKryptonContextMenuItems(menu, ktxmi.Items);
			}
			else if (item is KryptonContextMenuItem)
			{
				KryptonContextMenuItem lineitem = item as KryptonContextMenuItem;
				// Both tags are required because the menu's Tag names the section and the item's
				// Tag names the key; with either missing, the text stays as it is.
				if (lineitem.Tag != null && menu.Tag != null)
				{
					lineitem.Text = this.langfile.ReadStringExactValue(menu.Tag.ToString(), lineitem.Tag.ToString(), "value", null);
				}
				// Sub-items of an item are a KryptonContextMenuCollection, so they go back through
				// ReadKryptonContextItems, not this method's sibling.
				if (lineitem.Items.Count > 0)
				{
					this.ReadKryptonContextItems(menu, lineitem.Items);
				}
			}
		}
	}

	/// <summary>
	/// Handles the item collection inside a KryptonContextMenuItems group; structure matches
	/// ReadKryptonContextItems, but the menu tag is checked once up front.
	/// </summary>
	private void ReadKryptonContextMenuItems(KryptonContextMenu menu, KryptonContextMenuItemCollection itemsCollection)
	{
		// Without a section name no lookup is possible, so the group is left untranslated and only
		// a log entry is written.
		if (menu.Tag == null)
		{
			Logger.LogInfo("menu.Tag == null; " + menu.ToString());
			return;
		}

		foreach (object item in itemsCollection)
		{
			if (item is KryptonContextMenuItems)
			{
				this.ReadKryptonContextMenuItems(menu, ((KryptonContextMenuItems)item).Items);
			}
			else if (item is KryptonContextMenuItem)
			{
				KryptonContextMenuItem lineitem = item as KryptonContextMenuItem;
				if (lineitem.Tag != null)
				{
					lineitem.Text = this.langfile.ReadStringExactValue(menu.Tag.ToString(), lineitem.Tag.ToString(), "value", null);
				}
				if (lineitem.Items.Count > 0)
				{
					this.ReadKryptonContextItems(menu, lineitem.Items);
				}
			}
		}
	}

	/// <summary>
	/// Handles the three Krypton types that carry plain text and tells the caller whether it did
	/// so. A plain string under the Name sets Text; otherwise "Text" and "Text2" give the main and
	/// extra text for buttons and labels.
	/// </summary>
	internal bool LoadTextToKryptonButtonOrKryptonLabel(Control kontrolka, string nazwaFormy)
	{
		if (kontrolka is KryptonButton || kontrolka is KryptonLabel || kontrolka is KryptonColorButton)
		{
			string tekst = this.langfile.ReadString(nazwaFormy, kontrolka.Name, null);
			if (tekst != null)
			{
				kontrolka.Text = tekst;
			}
			else
			{
				tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text", null);
				var tekstDodatkowy = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);

				if (kontrolka is KryptonButton)
				{
					if (tekst != null)
					{
						((KryptonButton)kontrolka).Text = tekst;
					}

					if (tekstDodatkowy != null)
					{
						((KryptonButton)kontrolka).Values.ExtraText = tekstDodatkowy;
					}
				}
				else if (kontrolka is KryptonLabel)
				{
					if (tekst != null)
					{
						((KryptonLabel)kontrolka).Text = tekst;
					}

					if (tekstDodatkowy != null)
					{
						((KryptonLabel)kontrolka).Values.ExtraText = tekstDodatkowy;
					}
				}
			}

			// Color button picker captions are always read from the "Ribbon" section, whatever
			// form is being translated, and fall back to their own key names.
			if (kontrolka is KryptonColorButton)
			{
				((KryptonColorButton)kontrolka).Strings.MoreColors = this.langfile.ReadString("Ribbon", "MoreColors", "MoreColors");
				((KryptonColorButton)kontrolka).Strings.RecentColors = this.langfile.ReadString("Ribbon", "RecentColors", "RecentColors");
				((KryptonColorButton)kontrolka).Strings.StandardColors = this.langfile.ReadString("Ribbon", "StandardColors", "StandardColors");
				((KryptonColorButton)kontrolka).Strings.ThemeColors = this.langfile.ReadString("Ribbon", "ThemeColors", "ThemeColors");
				((KryptonColorButton)kontrolka).Strings.NoColor = this.langfile.ReadString("Ribbon", "NoColor", "NoColor");
			}

			// True even if no string was found, which stops the container walk from treating the
			// control any further.
			return true;
		}
		return false;
	}

	/// <summary>
	/// Translates a button spec keyed by its UniqueName, using the same plain-then-"Text1"/"Text2"
	/// pattern as the other helpers.
	/// </summary>
	internal void LoadTextToKryptonButton(ButtonSpec kontrolka, string nazwaFormy)
	{
		string tekst = this.langfile.ReadString(nazwaFormy, kontrolka.UniqueName, null);
		if (tekst != null)
		{
			kontrolka.Text = tekst;
		}
		else
		{
			tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text1", null);
			if (tekst != null)
			{
				kontrolka.Text = tekst;
			}

			tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text2", null);
			if (tekst != null)
			{
				kontrolka.ExtraText = tekst;
			}

			// The tooltip title is copied from Text after the lines above, so a translated "Text1"
			// is what appears as the title.
			tekst = this.langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Tip", null);
			if (tekst != null)
			{
				kontrolka.ToolTipBody = tekst;
				kontrolka.ToolTipTitle = kontrolka.Text;
				kontrolka.AllowInheritToolTipTitle = true;
			}
		}
	}

	/// <summary>
	/// Translates a whole ribbon under one section: QAT button tips, color picker captions, the
	/// application button and its menu, then every tab, group and group item.
	/// </summary>
	internal void LoadLangToRibbon(string sekcja, ref KryptonRibbon ribbon)
	{
		string tag = null;
		// QAT Buttons
		if (ribbon.QATButtons.Count > 0)
		{
			// QAT button tips are keyed by each button's Tag and read from the "Tip" value.
			foreach (System.ComponentModel.Component cat in ribbon.QATButtons)
			{
				KryptonRibbonQATButton btn = (KryptonRibbonQATButton)cat;
				btn.ToolTipTitle = this.langfile.ReadStringExactValue(sekcja, btn.Tag.ToString(), "Tip");
			}
		}

		ribbon.RibbonStrings.MoreColors = this.langfile.ReadString(sekcja, "MoreColors", "MoreColors");
		ribbon.RibbonStrings.RecentColors = this.langfile.ReadString(sekcja, "RecentColors", "RecentColors");
		ribbon.RibbonStrings.StandardColors = this.langfile.ReadString(sekcja, "StandardColors", "StandardColors");
		ribbon.RibbonStrings.ThemeColors = this.langfile.ReadString(sekcja, "ThemeColors", "ThemeColors");

		// The application button's current text is used as the lookup key, and is read into tag
		// before it is overwritten by the translated text.
		tag = ribbon.RibbonAppButton.AppButtonText;
		ribbon.RibbonAppButton.AppButtonText = this.langfile.ReadStringExactValue(sekcja, tag, "Text");
		ribbon.RibbonAppButton.AppButtonToolTipBody = this.langfile.ReadStringExactValue(sekcja, tag, "Tip");
		ribbon.RibbonAppButton.AppButtonToolTipTitle = ribbon.RibbonAppButton.AppButtonText;

		for (int j = 0; j < ribbon.RibbonAppButton.AppButtonSpecs.Count; j++)
		{
			this.LoadTextToKryptonButton(ribbon.RibbonAppButton.AppButtonSpecs[j], sekcja);
		}

		// Application menu items use "Text1"/"Text2"; when "Text1" is empty the plain value under
		// the tag is used, with the tag itself as default, and headings take the "value" entry.
		foreach (var o in ribbon.RibbonAppButton.AppButtonMenuItems)
		{
			if (o is KryptonContextMenuItem)
			{
				KryptonContextMenuItem menuItem = o as KryptonContextMenuItem;
				if (menuItem.Tag != null)
				{
					tag = menuItem.Tag.ToString();
					string text1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1", null);
					if (string.IsNullOrEmpty(text1))
					{
						menuItem.Text = this.langfile.ReadString(sekcja, tag, tag);
					}
					else
					{
						menuItem.Text = text1;
						menuItem.ExtraText = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
					}

					if (menuItem.Items.Count > 0)
					{
						// Only the first entry of an item's sub-collection is checked for a group
						// of items, and sub-items get new text only when "Text1" is non-empty.
						if (menuItem.Items[0] is KryptonContextMenuItems)
						{
							KryptonContextMenuItems podmenu = (KryptonContextMenuItems)menuItem.Items[0];
							for (int i = 0; i < podmenu.Items.Count; i++)
							{
								if (podmenu.Items[i] is KryptonContextMenuItem)
								{
									tag = podmenu.Items[i].Tag.ToString();
									text1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1", null);
									if (!string.IsNullOrEmpty(text1))
									{
										((KryptonContextMenuItem)podmenu.Items[i]).Text = text1;
										((KryptonContextMenuItem)podmenu.Items[i]).ExtraText = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
									}
								}
							}
						}
					}
				}
			}
			else if (o is KryptonContextMenuHeading)
			{
				KryptonContextMenuHeading head = o as KryptonContextMenuHeading;
				if (head.Tag != null)
				{
					tag = head.Tag.ToString();
					string text = this.langfile.ReadStringExactValue(sekcja, tag, "value", null);
					head.Text = text;
				}
			}
		}

		// The recent documents caption comes from the fixed "Ribbon" section, unlike the other
		// ribbon strings.
		ribbon.RibbonStrings.RecentDocuments = this.langfile.ReadString("Ribbon", "RecentDocuments", "RecentDocuments");

		for (int i = 0; i < ribbon.RibbonTabs.Count; i++)
		{
			// A tab with no Tag is keyed by its current text.
			if (ribbon.RibbonTabs[i].Tag == null)
			{
				tag = ribbon.RibbonTabs[i].Text;
			}
			else
			{
				tag = ribbon.RibbonTabs[i].Tag.ToString();
			}
			ribbon.RibbonTabs[i].Text = this.langfile.ReadString(sekcja, tag);

			for (int gr = 0; gr < ribbon.RibbonTabs[i].Groups.Count; gr++)
			{
				KryptonRibbonGroup krpGroup = ribbon.RibbonTabs[i].Groups[gr];
				// Only groups that have a Tag are processed; items in an untagged group are left
				// as they are.
				if (krpGroup.Tag != null)
				{
					tag = krpGroup.Tag.ToString();
					krpGroup.TextLine1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1");
					krpGroup.TextLine2 = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", null);
					for (int j = 0; j < krpGroup.Items.Count; j++)
					{
						KryptonRibbonGroupContainer container = krpGroup.Items[j];

						// Only line and triple containers are searched; for any other container
						// count stays 0 and the inner loop does not run.
						int count = 0;
						if (container is KryptonRibbonGroupLines) count = (container as KryptonRibbonGroupLines).Items.Count;
						if (container is KryptonRibbonGroupTriple) count = (container as KryptonRibbonGroupTriple).Items.Count;

						for (int _i = 0; _i < count; _i++)
						{
							object item = null;
							if (container is KryptonRibbonGroupLines) item = (container as KryptonRibbonGroupLines).Items[_i];
							if (container is KryptonRibbonGroupTriple) item = (container as KryptonRibbonGroupTriple).Items[_i];
							if (item != null)
							{
								if (item is KryptonRibbonGroupButton)
								{
									// continue here moves on to the next item in the container,
									// not to the next group.
									if ((item as KryptonRibbonGroupButton).Tag == null) continue;
									tag = (item as KryptonRibbonGroupButton).Tag.ToString();
									if (!string.IsNullOrEmpty(tag))
									{
										KryptonRibbonGroupButton button = (item as KryptonRibbonGroupButton);
										button.TextLine1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1");
										button.TextLine2 = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
										button.ToolTipBody = this.langfile.ReadStringExactValue(sekcja, tag, "Tip", "");
										if (!string.IsNullOrEmpty(button.ToolTipBody))
										{
											button.ToolTipTitle = button.TextLine1;
										}
									}
								}
								else if (item is KryptonRibbonGroupLabel)
								{
									KryptonRibbonGroupLabel button = (item as KryptonRibbonGroupLabel);
									if (button.Tag == null) continue;
									tag = button.Tag.ToString();
									button.TextLine1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1");
									button.TextLine2 = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
									button.ToolTipBody = this.langfile.ReadStringExactValue(sekcja, tag, "Tip", "");
									if (!string.IsNullOrEmpty(button.ToolTipBody))
									{
										button.ToolTipTitle = button.TextLine1;
									}
								}
								else if (item is KryptonRibbonGroupNumericUpDown)
								{
									// Numeric up-down items have no text of their own; only their
									// tagged button specs are translated, from the "value" entry.
									var btn = item as KryptonRibbonGroupNumericUpDown;
									foreach (ButtonSpecAny buttonSpecAny in btn.ButtonSpecs)
									{
										if (buttonSpecAny.Tag != null)
										{
											tag = buttonSpecAny.Tag.ToString();
											buttonSpecAny.Text = this.langfile.ReadStringExactValue(sekcja, tag, "value", "");
										}
									}
								}
								else if (item is KryptonRibbonGroupCheckBox)
								{
									KryptonRibbonGroupCheckBox button = (item as KryptonRibbonGroupCheckBox);
									if (button.Tag == null) continue;
									tag = button.Tag.ToString();
									button.TextLine1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1");
									button.TextLine2 = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
									button.ToolTipBody = this.langfile.ReadStringExactValue(sekcja, tag, "Tip", "");
									if (!string.IsNullOrEmpty(button.ToolTipBody))
									{
										button.ToolTipTitle = button.TextLine1;
									}
								}
								else if (item is KryptonRibbonGroupRadioButton)
								{
									KryptonRibbonGroupRadioButton button = (item as KryptonRibbonGroupRadioButton);
									if (button.Tag == null) continue;
									tag = button.Tag.ToString();
									button.TextLine1 = this.langfile.ReadStringExactValue(sekcja, tag, "Text1");
									button.TextLine2 = this.langfile.ReadStringExactValue(sekcja, tag, "Text2", "");
									button.ToolTipBody = this.langfile.ReadStringExactValue(sekcja, tag, "Tip", "");
									if (!string.IsNullOrEmpty(button.ToolTipBody))
									{
										button.ToolTipTitle = button.TextLine1;
									}
								}
								else if (item is KryptonRibbonGroupCustomControl)
								{
									// For a hosted control, only a KryptonColorButton with a Tag
									// gets its text.
									object kontrolka = ((KryptonRibbonGroupCustomControl)item).CustomControl;
									if (kontrolka is KryptonColorButton)
									{
										KryptonColorButton kb = (KryptonColorButton)kontrolka;
										if (kb.Tag == null) continue;
										tag = kb.Tag.ToString();
										kb.Text = this.langfile.ReadStringExactValue(sekcja, tag, "value");
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the language's own identifier from section and key "Lang", or "??" when it is
	/// missing.
	/// </summary>
	internal string WczytajJezyk()
	{
		return langfile.ReadString("Lang", "Lang", "??");
	}
	/// <summary>
	/// Recursive helper for tool strip menu items: an empty default means a missing entry leaves
	/// the text as it is, and every ToolStripMenuItem among the drop-down items is processed the
	/// same way.
	/// </summary>
	private void WczytajDlaToolStripMenuItem(ToolStripMenuItem MenuItem, string XmlSection)
	{
		string tekst = this.langfile.ReadString(XmlSection, MenuItem.Name, "");
		if (tekst.Length > 0)
		{
			MenuItem.Text = tekst;
		}

		foreach (System.Windows.Forms.ToolStripItem ts in MenuItem.DropDownItems)
		{
			if (ts is ToolStripMenuItem)
			{
				this.WczytajDlaToolStripMenuItem((ToolStripMenuItem)ts, XmlSection);
			}
		}
	}

	/// <summary>
	/// Only top-level ToolStripMenuItem entries start the recursion; separators and other item
	/// kinds are skipped.
	/// </summary>
	internal void WczytajAutoDlaMenuPodrecznego(ContextMenuStrip menu, string xmlSection)
	{
		for (int i = 0; i < menu.Items.Count; i++)
		{
			object item = menu.Items[i];
			if (item is ToolStripMenuItem)
			{
				WczytajDlaToolStripMenuItem(item as ToolStripMenuItem, xmlSection);
			}
		}
	}


	/// <summary>
	/// Handles only buttons and drop-down buttons directly on the strip, keyed by Name; drop-down
	/// contents are not walked here.
	/// </summary>
	internal void ReadToolStrip(System.Windows.Forms.ToolStrip tool, string sekcja)
	{
		string tekst;
		foreach (ToolStripItem item in tool.Items)
		{
			if (item is ToolStripButton)
			{
				tekst = langfile.ReadString(sekcja, item.Name, "");
				if (!string.IsNullOrEmpty(tekst))
				{
					((ToolStripButton)item).Text = tekst;
				}
			}
			else if (item is ToolStripDropDownButton)
			{
				tekst = langfile.ReadString(sekcja, item.Name, "");
				if (!string.IsNullOrEmpty(tekst))
				{
					((ToolStripDropDownButton)item).Text = tekst;
				}
			}
		}
	}

	/// <summary>
	/// Goes through this class's ReadString, so "#47" is replaced in these captions, and each
	/// caption falls back to its own English key name when missing.
	/// </summary>
	internal void LoadGlobalString(ComponentFactory.Krypton.Toolkit.KryptonManager manager, string section)
	{
		manager.GlobalStrings.Abort = ReadString(section, "Abort", "Abort");
		manager.GlobalStrings.Cancel = ReadString(section, "Cancel", "Cancel");
		manager.GlobalStrings.Close = ReadString(section, "Close", "Close");
		manager.GlobalStrings.Ignore = ReadString(section, "Ignore", "Ignore");
		manager.GlobalStrings.No = ReadString(section, "No", "No");
		manager.GlobalStrings.OK = ReadString(section, "OK", "OK");
		manager.GlobalStrings.Retry = ReadString(section, "Retry", "Retry");
		manager.GlobalStrings.Yes = ReadString(section, "Yes", "Yes");
		manager.GlobalStrings.Today = ReadString(section, "Today", "Today");
	}
}
