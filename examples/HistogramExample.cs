// Example of the SELTEZA histogram control (src/SELTEZA/Controls/Histogram): five stacked bars
// of two series; click a bar and its index is printed. Build and run (see README):
//   mcs examples/HistogramExample.cs -r:bin/Debug/net48/RaldeVik.exe -r:System.Windows.Forms -r:System.Drawing -out:bin/Debug/net48/HistogramExample.exe && mono bin/Debug/net48/HistogramExample.exe
using System;
using System.Drawing;
using System.Windows.Forms;
using SELTEZA.Histogram;

class HistogramExample
{
    [STAThread]
    static void Main()
    {
        Histogram histogram = new Histogram();
        histogram.Dock = DockStyle.Fill;
        histogram.TitleText = "Jobs per week";
        histogram.setData(new int[,] { { 12, 3 }, { 20, 5 }, { 8, 9 }, { 15, 2 }, { 25, 7 } });
        histogram.DataLabels = new String[] { "Wk 1", "Wk 2", "Wk 3", "Wk 4", "Wk 5" };
        histogram.LegendLabels = new String[] { "Paving", "Repairs" };
        histogram.LegendWidth = 80;
        histogram.LegendEntryHeight = 14;
        histogram.Selectable = true;
        histogram.GraphClick += delegate(int index) { Console.WriteLine("Clicked bar " + index); };

        Form form = new Form();
        form.Text = "Histogram example";
        form.ClientSize = new Size(600, 400);
        form.Controls.Add(histogram);
        Application.Run(form);
    }
}
