namespace OBMERA.CF.BuildToolScheduler
{
    public partial class App : System.Windows.Application
    {
    }
}
