// What Silverlight's build generates from MainPage.xaml's x:Class.
namespace DataSeriesAddInsert
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal Telerik.Windows.Controls.RadChart radChart;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/DataSeriesAddInsert;component/MainPage.xaml", System.UriKind.Relative));
            this.radChart = (Telerik.Windows.Controls.RadChart)this.FindName("radChart");
        }
    }
}
