/*
 * Builds the options dialog with band, squelch and VOX drop-downs, a channel spinner and a beep
 * check box, and moves their values to and from ProgramSettings.Default. The controls are created
 * before the lists are filled. On Load the stored values are read and applied, and each
 * FormClosing writes the current selections back and saves them. Combo items carry integer values,
 * so the settings store numbers, not the displayed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class MainForm5
{
	private static void InitializeFieldsBody(ref List<ComboItem> bandItems, ref List<ComboItem> levelItems)
	{
		bandItems = new List<ComboItem>();
		levelItems = new List<ComboItem>();
	}

	private void InitializeFormBody()
	{
		// InitializeComponent must run first, because FillLists adds items to the combo boxes that
		// it creates.
		InitializeComponent();
		FillLists();
	}

	private void InitializeComponentBody()
	{
		components = new Container();
		tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(8) };
		label1 = new Label { Text = "Band", AutoSize = true, Anchor = AnchorStyles.Left };
		label2 = new Label { Text = "Squelch", AutoSize = true, Anchor = AnchorStyles.Left };
		label3 = new Label { Text = "VOX", AutoSize = true, Anchor = AnchorStyles.Left };
		label4 = new Label { Text = "Channel", AutoSize = true, Anchor = AnchorStyles.Left };
		comboBox1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
		comboBox2 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
		comboBox3 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
		numericUpDown = new ExNumericUpDown { Minimum = 1, Maximum = 999, Width = 80 };
		checkBox = new CheckBox { Text = "Beep", AutoSize = true };
		tableLayoutPanel.Controls.Add(label1, 0, 0);
		tableLayoutPanel.Controls.Add(comboBox1, 1, 0);
		tableLayoutPanel.Controls.Add(label2, 0, 1);
		tableLayoutPanel.Controls.Add(comboBox2, 1, 1);
		tableLayoutPanel.Controls.Add(label3, 0, 2);
		tableLayoutPanel.Controls.Add(comboBox3, 1, 2);
		tableLayoutPanel.Controls.Add(label4, 0, 3);
		tableLayoutPanel.Controls.Add(numericUpDown, 1, 3);
		tableLayoutPanel.Controls.Add(checkBox, 1, 4);
		Controls.Add(tableLayoutPanel);
		Load += MainForm5_Load;
		FormClosing += MainForm5_FormClosing;
		ClientSize = new System.Drawing.Size(280, 170);
		StartPosition = FormStartPosition.CenterParent;
		Text = "AH300 options";
	}

	private List<ComboItem> BuildFirstItemsBody()
	{
		ValueRange[] ranges = { ValueRange.RangeV, ValueRange.RangeM, ValueRange.RangeU, ValueRange.RangeUH };
		List<ComboItem> items = new List<ComboItem>();
		for (int i = 0; i < ranges.Length; i++)
		{
			// The value is the position in ranges, so band 0 to 3 means RangeV, RangeM, RangeU and
			// RangeUH in that order. Reordering the array changes what the saved numbers mean.
			items.Add(new ComboItem(ranges[i].Description, i));
		}
		return items;
	}

	private List<ComboItem> BuildSecondItemsBody()
	{
		// Value 0 is Off, and values 1 to 9 are shown as their digits, which gives ten items.
		List<ComboItem> items = new List<ComboItem> { new ComboItem("Off", 0) };
		for (int level = 1; level <= 9; level++)
		{
			items.Add(new ComboItem(level.ToString(), level));
		}
		return items;
	}

	private void FillListsBody()
	{
		bandItems.AddRange(BuildFirstItems());
		levelItems.AddRange(BuildSecondItems());
		comboBox1.Items.AddRange(bandItems.ToArray());
		comboBox2.Items.AddRange(levelItems.ToArray());
		comboBox3.Items.AddRange(levelItems.ToArray());
	}

	private void MainForm5_LoadBody(object sender, EventArgs e)
	{
		LoadSettings();
		RefreshControls();
	}

	private void MainForm5_FormClosingBody(object sender, FormClosingEventArgs e)
	{
		SaveSettings();
	}

	private void LoadSettingsBody()
	{
		// Band and squelch are kept in fields and applied later in RefreshControls, while VOX is
		// selected here directly.
		bandValue = ProgramSettings.Default.Band;
		squelchValue = ProgramSettings.Default.Squelch;
		// A stored value with no matching item makes Find return null, which leaves the box with
		// no selection.
		comboBox3.SelectedItem = levelItems.Find(item => item.Value == ProgramSettings.Default.Vox);
		// Clamps the stored channel into the spinner's 1..999 range, e.g. 0 becomes 1 and 1500
		// becomes 999.
		numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, ProgramSettings.Default.Channel));
		checkBox.Checked = ProgramSettings.Default.Beep;
	}

	private void RefreshControlsBody()
	{
		comboBox1.SelectedItem = bandItems.Find(item => item.Value == bandValue);
		comboBox2.SelectedItem = levelItems.Find(item => item.Value == squelchValue);
	}

	private void SaveSettingsBody()
	{
		// A box with no selection is saved as 0, which is Off for squelch and VOX and the first
		// range for band.
		ProgramSettings.Default.Band = comboBox1.SelectedItem is ComboItem band ? band.Value : 0;
		ProgramSettings.Default.Squelch = comboBox2.SelectedItem is ComboItem squelch ? squelch.Value : 0;
		ProgramSettings.Default.Vox = comboBox3.SelectedItem is ComboItem vox ? vox.Value : 0;
		ProgramSettings.Default.Channel = (int) numericUpDown.Value;
		ProgramSettings.Default.Beep = checkBox.Checked;
		ProgramSettings.Default.Save();
	}

	private void DisposeBody(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
