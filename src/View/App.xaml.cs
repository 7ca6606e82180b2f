/*
 * Application class with an empty constructor and no code-behind logic.
 */
using System.Windows;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
