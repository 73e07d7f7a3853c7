namespace LearnWPF
{
    public partial class App : System.Windows.Application
    {
    }
}
