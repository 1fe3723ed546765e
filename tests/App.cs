using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DiskAlarm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts MainForm as Program does, on drives read by the WMI stand-in from a data file, and
/// reaches the form's private controls and handlers.
/// </summary>
internal static class App
{
	public const string DataFile = "disks.txt";

	/// <summary>
	/// A sample data file of stubs/, copied beside the tests.
	/// </summary>
	public static string Sample(string name)
	{
		return File.ReadAllText(name);
	}

	/// <summary>
	/// Gives the stand-in these drives from its next query on.
	/// </summary>
	public static void Write(string data)
	{
		File.WriteAllText(DataFile, data);
		Environment.SetEnvironmentVariable("DISKALARM_WMI_DATA", Path.GetFullPath(DataFile));
	}

	public static MainForm Start(string data)
	{
		Write(data);
		// left over from the test before: the quit message that Application.Exit posts (it
		// would end the next modal box at once), and the chosen drive, which is static
		Application.DoEvents();
		MainForm.smart_index = 0;
		MainForm form = new MainForm();
		form.Show();
		return form;
	}

	public static T Get<T>(object owner, string field)
	{
		return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	public static string Text(Form form, string control)
	{
		return form.Controls.Find(control, true)[0].Text;
	}

	/// <summary>
	/// Calls an event handler, as its control or timer does.
	/// </summary>
	public static void Raise(object owner, string handler, EventArgs args = null)
	{
		owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, args ?? EventArgs.Empty });
	}

	/// <summary>
	/// Runs an action that shows a modal box, closes the box, and returns it.
	/// </summary>
	public static Form CloseModal(Action action)
	{
		Form shown = null;
		Timer closer = new Timer();
		closer.Interval = 100;
		closer.Tick += delegate
		{
			foreach (Form box in Application.OpenForms)
			{
				if (box.Modal)
				{
					closer.Stop();
					shown = box;
					box.Close();
					return;
				}
			}
		};
		closer.Start();
		action();
		closer.Dispose();
		return shown;
	}

	/// <summary>
	/// The text of a message box that CloseModal closed.
	/// </summary>
	public static string Message(Form box)
	{
		return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
	}
}
