using System.Windows;

namespace TimerApp
{
    public partial class App : Application
    {
    }
}
