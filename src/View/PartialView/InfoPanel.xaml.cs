using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class InfoPanel : UserControl
    {

        public InfoPanel()
        {
            InitializeComponent();
        }

        public void UpdateGUIAfterLoadDataSuccessfully(Dictionary<int,Task> tasks,float cycletime,int model)
        {
            this.status_text_block.Text = "Data has been loaded successfully";
            // N0 rounds to a whole number with group separators, e.g. 1234.6 shows as "1,235"
            // under an en-US culture.
            this.info_text_block.Text = "Data load From Model " + model
                + "\t\t Model's cycletime is " + string.Format("{0:N0}", cycletime) 
                + "\nThere are " + Convert.ToString(tasks.Count()) + " tasks have been load";
        }

        public void UpdateGUIAfterLoadDataUnSuccessfully()
        {
            // Blocks until the user dismisses the box; only then is LoadError raised.
            MessageBox.Show("Database Connection Get Error. Please solve this problem then try again!");
            OnLoadError();
        }

        /// <summary>
        /// Define Event for controller update the main Window will notice the user that load Error
        /// </summary>
        public event EventHandler LoadError;

        /// <summary>
        /// Rise the Event each time controller object load error
        /// </summary>
        protected void OnLoadError()
        {
            // With no subscribers, the error is reported only through the message box.
            if (this.LoadError != null)
                this.LoadError(this, System.EventArgs.Empty);
        }
    }
}
