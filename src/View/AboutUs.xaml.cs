/*
 * Window that only loads its XAML-defined layout and holds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class AboutUs : Window
    {
        public AboutUs()
        {
            InitializeComponent();
        }
    }
}
