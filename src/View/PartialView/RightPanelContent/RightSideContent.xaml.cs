/*
 * Right-side control panel that drives a solve. It fills the model and algorithm combo boxes,
 * reading the models from LVTNDB.bin, and swaps in the parameter panel that matches the chosen
 * algorithm. It raises events for the host to handle. Load raises LoadDataEventRised with the
 * chosen model. Solve reads and checks the parameters, locks the buttons and raises
 * solveALBPEvent. Stop raises stopSolveProblemEvent. This control never re-enables buttons on its
 * own, so the host must call LoadButtonIsClickedGUI and finishSolvingGUI to move the button state
 * forward and back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class RightSideContent : UserControl
    {
        /// <summary>
        /// gp lives as long as the control, so typed GA values survive switching algorithms; acp
        /// stays null until Ant Colony is first chosen.
        /// </summary>
        GAPreConditionPanel gp;
        ACPreConditionPanel acp;
        public RightSideContent()
        {
            InitializeComponent();
            // Both action buttons start disabled; start becomes usable only through
            // LoadButtonIsClickedGUI or finishSolvingGUI.
            start_solving_button.IsEnabled = false;
            stop_solving_button.IsEnabled = false;
                  
            InputDataSerialize contentSerialized = new InputDataSerialize();
            // If the reader returns null, the freshly constructed instance is used instead, so
            // modelList is read from that default object.
            InputDataSerialize inputdata = contentSerialized.SerializeReader("", "LVTNDB.bin") ?? contentSerialized;

            // add combobox into 
            foreach (int model in inputdata.modelList)
            {
                this.model_select.Items.Add(model);
            }
            this.model_select.SelectedIndex = 0;
            this.algorithm_select.Items.Add("Genetic Algorithm");
            this.algorithm_select.Items.Add("Dynamic Algorithm");
            this.algorithm_select.Items.Add("HC Algorithm");
            this.algorithm_select.Items.Add("Ant Colony Algorithm");
            this.algorithm_select.SelectedIndex = 0;
            // The GA panel is installed directly because GA is the preselected algorithm, so its
            // fields show at startup.
            gp = new GAPreConditionPanel();
            preConditionPanel.Child = gp;
            gp.raiseDataFormatError +=
                 showMessageBoxAboutInvalidData;
        }
        
        /// <summary>
        /// Shared handler for format errors from both parameter panels.
        /// </summary>
        private void showMessageBoxAboutInvalidData(object sender, EventArgs e)
        {
            MessageBox.Show("You must fill these field with numberic before click Solve", "Invalid data",
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        

        /// <summary>
        /// Only GA and Ant Colony have parameter panels; Dynamic and HC clear the slot.
        /// </summary>
        private void algorithm_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((string)algorithm_select.SelectedValue == "Genetic Algorithm")
            {
                preConditionPanel.Child = gp;
            }
            else if ((string)algorithm_select.SelectedValue == "Ant Colony Algorithm")
            {
                // A new AC panel is built on every switch to Ant Colony, so earlier values are
                // dropped and the handler is attached to each new panel.
                acp = new ACPreConditionPanel();
                acp.raiseDataFormatError +=
                   showMessageBoxAboutInvalidData;
                preConditionPanel.Child = acp;

            }
            else
                preConditionPanel.Child = null;
           
        }

        /// <summary>
        /// Handlers receive a LoadDataEventArgs carrying the selected model number, typed as plain
        /// EventArgs, so they must cast it.
        /// </summary>
        private EventHandler LoadDataEventRisedFiled;
        public event EventHandler LoadDataEventRised
        {
            add { LoadDataEventRisedFiled += value; }
            remove { LoadDataEventRisedFiled -= value; }
        }

        private void load_task_button_Click(object sender, RoutedEventArgs e)
        {


            if (LoadDataEventRisedFiled != null)
            {
                // With no model selected, Convert.ToInt32(null) gives 0.
                LoadDataEventArgs loaddata = new LoadDataEventArgs(Convert.ToInt32(model_select.SelectedValue));
                LoadDataEventRisedFiled(this, loaddata);
            }
        }

        private EventHandler stopSolveProblemEventField;
        public event EventHandler stopSolveProblemEvent
        {
            add { stopSolveProblemEventField += value; }
            remove { stopSolveProblemEventField -= value; }
        }

        /// <summary>
        /// Raises the stop event only when a handler is attached; the sender is this control.
        /// </summary>
        public void onStopSolveProblemEvent()
        {
            if (stopSolveProblemEventField != null)
            {
                stopSolveProblemEventField(this, new EventArgs());
            }
        }

        //Click solve selection solve button
        private void start_solving_button_Click(object sender, RoutedEventArgs e)
        {
            // Dispatch is by the combo box's display string, so these cases must match the names
            // added in the constructor exactly.
            string algorithmName = (string)algorithm_select.SelectedValue;
            switch (algorithmName)
            {
                case "Genetic Algorithm":
                    Dictionary<string,float> dictGA = gp.getData();
                    // A null dictionary means getData has already shown the format message, so
                    // nothing more is done.
                    if (dictGA != null)
                    {
                        if (ValidateDataForGA(dictGA))
                        {
                            ProcessGAAlgorithm(dictGA);
                        }
                        else
                        {
                            MessageBox.Show("Please Check the Data input\nThe rate must be between 0 - 1",
                            "Invalid Data Input",
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        }
                    }
                    break;
                case "Ant Colony Algorithm":
                    // acp is set whenever Ant Colony is selected, so it exists when this branch
                    // runs.
                    Dictionary<string, float> dictAC = acp.getData();
                    if (dictAC != null)
                    {
                        ProcessACAlgorithm(dictAC);
                    }
                    break;

                default:
                    // Dynamic and HC need no parameters and go through the generic path.
                    ProcessAlgorithm(algorithmName);
                    break;
            }
        }
        /// <summary>
        /// Both rates must lie in (0, 1]: 0.8 and 0.05 pass, while 0 or 1.2 fails; population is
        /// not range-checked.
        /// </summary>
        private bool ValidateDataForGA(Dictionary<string,float> dict)
        {
            if (dict["crossover_rate"] <= 0 || dict["crossover_rate"] > 1)
                return false;
            else if (dict["mutation_rate"] <= 0 || dict["mutation_rate"] > 1)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Handlers get one of three argument types, depending on the algorithm, and must check the
        /// runtime type.
        /// </summary>
        private EventHandler solveALBPEventField;
        public event EventHandler solveALBPEvent
        {
            add { solveALBPEventField += value; }
            remove { solveALBPEventField -= value; }
        }

        private void ProcessAlgorithm(string ALName)
        {
            // The buttons are locked before the event is raised, so a second Solve click cannot
            // start another run.
            SolveButtonIsClickedGUI();
            SolveALBPEventArgs solvedata = new SolveALBPEventArgs();
            solvedata.algorithm = ALName;
            // The sender is a new object rather than this control, so handlers cannot use sender
            // to find the panel.
            solveALBPEventField(new object(), solvedata);
        }
        private void ProcessGAAlgorithm(Dictionary<string,float> dict)
        {
            SolveButtonIsClickedGUI();
            SolveALBPEventGAArgs solvedata = new SolveALBPEventGAArgs(dict,"Genetic Algorithm");
            solvedata.algorithm = "Genetic Algorithm";
            solveALBPEventField(new object(), solvedata);

        }
        private void ProcessACAlgorithm(Dictionary<string, float> dict)
        {
            SolveButtonIsClickedGUI();
            SolveALBPEventACArgs solvedata = new SolveALBPEventACArgs(dict, "Ant Colony Algorithm");
            solvedata.algorithm = "Ant Colony Algorithm";
            solveALBPEventField(new object(), solvedata);

        }
        #region UpdateGUI
        /// <summary>
        /// Expected to be called by the host once task data has loaded; this control does not call
        /// it itself.
        /// </summary>
        public void LoadButtonIsClickedGUI()
        {
            start_solving_button.IsEnabled = true;

        }
        //when click Button 
        public void SolveButtonIsClickedGUI()
        {
            // Leaves only Stop active while a solve runs; finishSolvingGUI reverses this.
            load_task_button.IsEnabled = false;
            start_solving_button.IsEnabled = false;

            stop_solving_button.IsEnabled = true;
        }
        /// <summary>
        /// A stop leaves the buttons in the same state as a normal finish.
        /// </summary>
        public void StopButtonIsClickedGUI()
        {
            finishSolvingGUI();
        }
        /// <summary>
        /// Re-enables start without requiring another load, so the same data can be solved again.
        /// </summary>
        public void finishSolvingGUI()
        {
            stop_solving_button.IsEnabled = false;
            start_solving_button.IsEnabled = true;
            load_task_button.IsEnabled = true;
        }
        #endregion

        /// <summary>
        /// Stop solve the problem when click Stop Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stop_solving_button_Click(object sender, RoutedEventArgs e)
        {
            // Only raises the event; button states stay locked until a listener calls
            // StopButtonIsClickedGUI or finishSolvingGUI.
            onStopSolveProblemEvent();
        }


    }

   
}
