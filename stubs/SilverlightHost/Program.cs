// Stand-in for the Silverlight plug-in: starts the page, clicks the buttons named on the command line, prints the chart.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

var app = new DataSeriesAddInsert.App();
app.Start();
var page = (FrameworkElement)app.RootVisual;
var view = ((RadChart)page.FindName("radChart")).DefaultView;
Print();
foreach (var name in args)
{
    var button = (Button)page.FindName(name);
    Console.WriteLine($"[{button.Content}]");
    button.Press();
    Print();
}
app.Stop();

void Print()
{
    Console.WriteLine(view.ChartTitle.Content);
    foreach (var series in view.ChartArea.DataSeries)
    {
        var points = series.Select(p => DateTime.FromOADate(p.XValue).ToString(view.ChartArea.AxisX.DefaultLabelFormat, CultureInfo.InvariantCulture) + " " + p.YValue);
        Console.WriteLine(series.LegendLabel + ": " + string.Join(", ", points));
    }
}
