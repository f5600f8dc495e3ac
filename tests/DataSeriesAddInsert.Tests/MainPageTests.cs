/*
 * Tests the chart page through the stub host: xUnit makes a new test class instance for each test,
 * so each test gets a fresh App, started in the constructor, and finds controls by their XAML
 * names. Button presses run the page's click handlers before returning. The second series is read
 * back as day-month labels with values, so each action's effect can be compared as one string. The
 * error test sends standard error to a buffer, because the stub's HtmlWindow.Eval writes the
 * page's script there.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace DataSeriesAddInsert.Tests
{
    public class MainPageTests
    {
        readonly App app = new();

        public MainPageTests()
        {
            app.Start();
        }

        object Find(string name) => ((FrameworkElement)app.RootVisual).FindName(name);

        ChartDefaultView View => ((RadChart)Find("radChart")).DefaultView;

        string SecondSeries => string.Join(", ", View.ChartArea.DataSeries[1].Select(p => DateTime.FromOADate(p.XValue).ToString("dd-MMM", CultureInfo.InvariantCulture) + " " + p.YValue));

        [Fact]
        public void StartShowsChart()
        {
            Assert.IsType<MainPage>(app.RootVisual);
            Assert.Equal("Year 2009", View.ChartTitle.Content);
            Assert.Equal(["Product Sales Q1", "Product Sales Q2"], View.ChartArea.DataSeries.Select(s => s.LegendLabel));
            Assert.Equal(5, View.ChartArea.DataSeries[0].Count);
            Assert.Equal("01-May 35, 02-May 45, 03-May 55, 04-May 15, 05-May 25, 07-May 110", SecondSeries);
        }

        [Theory]
        [InlineData("btnInsert", "02-May 45, 03-May 55, 04-May 15, 05-May 25, 07-May 110, 07-May 25")]
        [InlineData("btnAdd", "02-May 45, 03-May 55, 04-May 15, 05-May 25, 07-May 110, 10-May 35")]
        [InlineData("btnRemove", "01-May 35, 02-May 45, 03-May 55, 04-May 15, 05-May 25")]
        public void ButtonChangesSecondSeries(string button, string points)
        {
            ((Button)Find(button)).Press();
            Assert.Equal(points, SecondSeries);
        }

        [Fact]
        public void ErrorInHandlerIsReportedToPage()
        {
            var error = new StringWriter();
            // Console.SetError affects the whole process, so this redirect is still in place after
            // the test ends.
            Console.SetError(error);
            ((Button)Find("btnRemove")).Press();
            ((Button)Find("btnInsert")).Press();
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application", error.ToString());
            // Removing first leaves five points, and the failed insert leaves that count
            // unchanged.
            Assert.Equal(5, View.ChartArea.DataSeries[1].Count);
        }
    }
}
