/*
 * Checks that Graph follows the drive chosen in MainForm. The form's tick must read first, because
 * the choice shows only from the next reading. Then 44°C shows as 111°F (44 × 9/5 + 32 = 111.2).
 */
using System.Windows.Forms;
using DiskAlarm;
using Xunit;

public class GraphTests
{
	[Fact]
	public void GraphShowsTheReadingsOfTheChosenDrive()
	{
		using (MainForm form = App.Start(App.Sample("two-disks.txt")))
		{
			App.Get<ComboBox>(form, "comboBox_HDlist").SelectedIndex = 1;
			App.Raise(form, "timer1_Tick");
			using (Graph graph = new Graph())
			{
				graph.Show();
				App.Raise(graph, "Timer1Tick");
				Assert.Equal("HD1 - Graph", graph.Text);
				Assert.Equal("Last Temperature: 44°C", App.Text(graph, "label_last_temp"));

				App.Get<RadioButton>(form, "radioButton_F").Checked = true;
				App.Raise(graph, "Timer1Tick");
				Assert.Equal("Last Temperature: 111°F", App.Text(graph, "label_last_temp"));
			}
		}
	}
}
