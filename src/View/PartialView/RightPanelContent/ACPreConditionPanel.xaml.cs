/*
 * Input panel for the ant colony settings. getData parses the ant count and loop count text fields
 * into a dictionary keyed "ant_number" and "loop_number". If either field is not a number, it
 * raises raiseDataFormatError and returns null, so callers must treat null as "input already
 * reported".
 */
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class ACPreConditionPanel : UserControl
    {
        public ACPreConditionPanel()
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
                // Both values are parsed as float with the current culture, so a non-whole count
                // such as 12.5 is accepted here.
                float ant_number = float.Parse(ant_number_textfield.Text);
                float loop_number = float.Parse(loop_number_textfield.Text);
                Dictionary<string, float> dict = new Dictionary<string, float>();
                dict.Add("ant_number", ant_number);
                dict.Add("loop_number", loop_number);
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
