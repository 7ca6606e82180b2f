/*
 * Input panel for the genetic algorithm settings. getData parses population, crossover rate and
 * mutation rate into a dictionary under those snake_case keys. A non-numeric field raises
 * raiseDataFormatError and yields null. Range checks are not done here;
 * RightSideContent.ValidateDataForGA checks the two rates afterwards.
 */
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class GAPreConditionPanel : UserControl
    {
        public GAPreConditionPanel()
        {
            InitializeComponent();
        }

        private EventHandler raiseDataFormatErrorField;
        public event EventHandler raiseDataFormatError
        {
            add { raiseDataFormatErrorField += value; }
            remove { raiseDataFormatErrorField -= value; }
        }

        public Dictionary<string, float> getData()
        {
            try
            {
                // Each field is parsed in turn, and the first one that is not a number jumps to
                // the catch, so no partial dictionary is returned.
                float population = float.Parse(population_textfield.Text);
                float crossover_rate = float.Parse(crossover_rate_textfield.Text);
                float mutation_rate = float.Parse(mutation_rate_textfield.Text);
                Dictionary<string, float> dict = new Dictionary<string, float>();
                dict.Add("population", population);
                dict.Add("crossover_rate", crossover_rate);
                dict.Add("mutation_rate", mutation_rate);
                return dict;
            }
            catch (FormatException)
            {
                raiseDataFormatErrorField(new object(), new EventArgs());
                return null;
            }
        }
   
        
    }
}
