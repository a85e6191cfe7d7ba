/*
 * Declares the options form and its fields. Each method forwards to the shared ResourceEngine with
 * a table key and an argument array, and instance methods put the form first in that array.
 * Results come back either as the engine's return value or, for InitializeFields, through the
 * argument array the engine copies back into.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed partial class MainForm5 : Form
{
	/// <summary>
	/// Band read from settings, kept until RefreshControls selects the matching item.
	/// </summary>
	private int bandValue;

	/// <summary>
	/// Squelch level read from settings, used the same way as bandValue.
	/// </summary>
	private int squelchValue;

	/// <summary>
	/// Band choices; built as an empty list at construction and filled when the lists are
	/// populated.
	/// </summary>
	private List<ComboItem> bandItems;

	/// <summary>
	/// Level choices (Off and 1 to 9), shared by the squelch and VOX boxes.
	/// </summary>
	private List<ComboItem> levelItems;

	private IContainer components;

	private TableLayoutPanel tableLayoutPanel;

	private Label label1;

	private Label label2;

	private Label label3;

	private Label label4;

	private CheckBox checkBox;

	private ComboBox comboBox1;

	private ComboBox comboBox2;

	private ComboBox comboBox3;

	private ExNumericUpDown numericUpDown;

	/// <summary>
	/// The lists have to exist before InitializeForm fills them, so the field step comes first.
	/// </summary>
	public MainForm5()
	{
		InitializeFields(ref bandItems, ref levelItems);
		InitializeForm();
	}

	private void MainForm5_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Argument order is the form, then sender, then e, so the instance takes slot 0 and the
		// handler's two parameters follow.
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "M&)&2NK'![", new object[3] { this, sender, e });
	}

	private void RefreshControls()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "2tW&iNK'![", new object[1] { this });
	}

	private List<ComboItem> BuildFirstItems()
	{
		// RunWithStream returns what the invoked method returned; the cast fails if that is not a
		// List<ComboItem>.
		return (List<ComboItem>)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "=:pLQNK'![", new object[1] { this });
	}

	private List<ComboItem> BuildSecondItems()
	{
		return (List<ComboItem>)ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "YnN(WNK'![", new object[1] { this });
	}

	private void FillLists()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "dIN6WNK'![", new object[1] { this });
	}

	private void MainForm5_Load(object sender, EventArgs e)
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "<\"b.NNK'![", new object[3] { this, sender, e });
	}

	private void LoadSettings()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "d0P\\lNK'![", new object[1] { this });
	}

	private void SaveSettings()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "_?u6_NK'![", new object[1] { this });
	}

	protected override void Dispose(bool disposing)
	{
		// Passes disposing as the one parameter after the instance.
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "MCa^INK'![", new object[2] { this, disposing });
	}

	private void InitializeComponent()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "[/l5INK'![", new object[1] { this });
	}

	private static void InitializeFields(ref List<ComboItem> bandItems, ref List<ComboItem> levelItems)
	{
		// The engine copies ref results back into this array, and the finally block then writes
		// them to the caller's variables, even when the call throws.
		object[] args = new object[2] { bandItems, levelItems };
		try
		{
			ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "BcW.nNK'![", args);
		}
		finally
		{
			bandItems = (List<ComboItem>)args[0];
			levelItems = (List<ComboItem>)args[1];
		}
	}

	private void InitializeForm()
	{
		ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "m.H<uNK'![", new object[1] { this });
	}
}
