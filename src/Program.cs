using System;
using System.IO;
using System.Windows.Forms;
using DeviceConfiguration;

/// <summary>
/// The start: "Program.exe NUMBER [REPLY]" opens one window titled NUMBER, filled by a property grid
/// that shows the module's settings, read from the REPLY file when one is given.
/// </summary>
internal static class Program
{
	[STAThread]
	private static void Main(string[] args)
	{
		DeviceSettings deviceSettings = new DeviceSettings(args[0]);
		if (args.Length > 1)
		{
			deviceSettings.Parse(File.ReadAllText(args[1]));
		}
		PropertyGrid propertyGrid = new PropertyGrid();
		propertyGrid.Dock = DockStyle.Fill;
		propertyGrid.SelectedObject = deviceSettings;
		Form form = new Form();
		form.Text = args[0];
		form.Controls.Add(propertyGrid);
		Application.Run(form);
	}
}
