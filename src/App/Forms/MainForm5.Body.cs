using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class MainForm5
{
	private static void InitializeFieldsBody(ref List<ap> first, ref List<ap> second)
	{
		first = new List<ap>();
		second = new List<ap>();
	}

	private void InitializeFormBody()
	{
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

	private List<ap> BuildFirstItemsBody()
	{
		ValueRange[] ranges = { ValueRange.RangeV, ValueRange.RangeM, ValueRange.RangeU, ValueRange.RangeUH };
		List<ap> items = new List<ap>();
		for (int i = 0; i < ranges.Length; i++)
		{
			items.Add(new ap(ranges[i].Description, i));
		}
		return items;
	}

	private List<ap> BuildSecondItemsBody()
	{
		List<ap> items = new List<ap> { new ap("Off", 0) };
		for (int level = 1; level <= 9; level++)
		{
			items.Add(new ap(level.ToString(), level));
		}
		return items;
	}

	private void FillListsBody()
	{
		firstItems.AddRange(BuildFirstItems());
		secondItems.AddRange(BuildSecondItems());
		comboBox1.Items.AddRange(firstItems.ToArray());
		comboBox2.Items.AddRange(secondItems.ToArray());
		comboBox3.Items.AddRange(secondItems.ToArray());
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
		firstValue = ProgramSettings.Default.Band;
		secondValue = ProgramSettings.Default.Squelch;
		comboBox3.SelectedItem = secondItems.Find(item => item.Value == ProgramSettings.Default.Vox);
		numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, ProgramSettings.Default.Channel));
		checkBox.Checked = ProgramSettings.Default.Beep;
	}

	private void RefreshControlsBody()
	{
		comboBox1.SelectedItem = firstItems.Find(item => item.Value == firstValue);
		comboBox2.SelectedItem = secondItems.Find(item => item.Value == secondValue);
	}

	private void SaveSettingsBody()
	{
		ProgramSettings.Default.Band = comboBox1.SelectedItem is ap band ? band.Value : 0;
		ProgramSettings.Default.Squelch = comboBox2.SelectedItem is ap squelch ? squelch.Value : 0;
		ProgramSettings.Default.Vox = comboBox3.SelectedItem is ap vox ? vox.Value : 0;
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
