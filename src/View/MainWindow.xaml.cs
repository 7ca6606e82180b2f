/*
 * Main window code-behind that connects the panels to the data and solver objects through events.
 * Loading starts when the right panel raises its load event: LoadTask asks InputData to read the
 * chosen model, and InputData reports back through LoadDataSuccessfully, which fills the input and
 * info panels or takes the failure path. Solving clears the result panel, builds an algorithm
 * object from the chosen algorithm name, subscribes to its completion event and runs its Solve
 * method on a new thread so the window stays responsive; stop requests are forwarded to the
 * current algorithm object.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller.Algorithm;


namespace assembly_line_balance_demo_ga_dp_obrato_2013
{


    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        private InputData input_data;//variable to load and storge data
        private Controller.Algorithm.Algorithm algorithmObject;//Realtime object of algorithm have been decided to run
        public MainWindow()
        {
            InitializeComponent();
            // Subscriptions have to exist before any panel event can fire, so they are made right
            // after the XAML components are created.
            InitializeObjectAndSubcribe();
        }

        private void InitializeObjectAndSubcribe()
        {
            this.input_data = new InputData();
            this.input_data.LoadDataSuccessfully += this.LoadDataSuccessfullyUpdateInterface;
            RightPanel.LoadDataEventRised += this.LoadTask;
            RightPanel.solveALBPEvent += this.ProcessSolvingProblem;
            RightPanel.stopSolveProblemEvent += this.stopSolveProblem;
        }


        #region load input data from database

        /// <summary>
        /// This method will update Interface in union when data has been load sucessfully
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LoadDataSuccessfullyUpdateInterface(object sender, System.EventArgs e)
        {
            // The event is declared with plain EventArgs, so the cast can yield null; a null cast
            // or a null task dictionary both take the failure branch.
            var args = e as LoadDataSuccessfullyEventArgs;
            if (args != null && args.tasks != null)
            {
                RightPanel.LoadButtonIsClickedGUI();//update button to load succssfully
                inputPanel.UpdateGUIAfterLoadDataSuccessfully(args.tasks);
                infoPanel.UpdateGUIAfterLoadDataSuccessfully(args.tasks, args.cycletime, args.model);
            }
            else
            {
                // The failure path shows a message box and then raises the info panel's LoadError
                // event.
                infoPanel.UpdateGUIAfterLoadDataUnSuccessfully();
            }
        }

        #endregion


        #region solve problem
        void ProcessSolvingProblem(object sender, EventArgs e)
        {
            updateGUIwhenSolveProblem();

            #region create new object to solve ALBP problem depend on algorithm chosen
            // The name must match one of these four strings exactly; the Genetic and Ant Colony
            // cases pass the event args on as their own subtype, while Dynamic Programming gets
            // freshly built args and Hill Climbing gets none.
            switch (((SolveALBPEventArgs)e).algorithm)
            {
                case "Genetic Algorithm":
                    algorithmObject = new GeneticAlgorithm(this.input_data, e as SolveALBPEventGAArgs);
                    break;
                case "Dynamic Algorithm":
                    algorithmObject = new DynamicPrograming(this.input_data, new SolveALBPEventDPArgs("Dynamic Algorithm"));
                    break;
                case "HC Algorithm":
                    algorithmObject = new HillClimbingAlgorithm(this.input_data);
                    break;
                case "Ant Colony Algorithm":
                    algorithmObject = new AntColonyAlgorithm(this.input_data, e as SolveALBPEventACArgs);
                    break;
            }
            #endregion

            // Subscribing before the thread starts means a fast Solve cannot finish with no
            // handler attached.
            algorithmObject.SolvingProblemSuccessfully += this.FinishSolveABLPGUIUpdated;
            // Solve runs on a separate worker thread, so anything it raises, including its
            // completion event, arrives off the UI thread.
            var start = new ThreadStart(algorithmObject.Solve);
            var thread = new Thread(start);
            thread.Start();
        }
        void updateGUIwhenSolveProblem()
        {
            resultPanel.resultPanelSumaryTextField.Text = "";
            resultPanel.result_stack_panel.Children.Clear();

            infoPanel.status_text_block.Text = "Start Find Solution. It will take a while to solve...";
            infoPanel.process_bar.Visibility = Visibility.Visible;
        }

        void FinishSolveABLPGUIUpdated(object sender, EventArgs args)
        {
            // BeginInvoke queues the GUI change onto the window's dispatcher thread, because this
            // handler can be called from the solving thread.
            this.Dispatcher.BeginInvoke(new Action(() => updateGUIWhenFinishSolveProblem()));

            // The completion event carries plain EventArgs, so they are cast to
            // SolvedProblemSuccessfullyArgs; the sender's class name labels the result with the
            // algorithm that produced it.
            SolvedProblemSuccessfullyArgs e = (SolvedProblemSuccessfullyArgs)args;
            resultPanel.ShowSolutionToResultPanel(sender.GetType().Name,e.ts,e.acceptableSolutionWorkStationList);
            this.Dispatcher.BeginInvoke(new Action(() => RightPanel.finishSolvingGUI()));
        }
        void updateGUIWhenFinishSolveProblem()
        {
            infoPanel.status_text_block.Text = "Finish Solving Problem, look the result below!";
            infoPanel.process_bar.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Stop to solve Assembly Line Balance Problem
        /// </summary>
        private void stopSolveProblem(object sender, EventArgs args)
        {
            updateGUIWhenStopSolveProblem();
            // Stop can be raised before any solve has started, when no algorithm object exists
            // yet.
            if (algorithmObject !=null )
            {
                algorithmObject.StopSolving();
            }
        }
        void updateGUIWhenStopSolveProblem()
        {
            infoPanel.status_text_block.Text = "Stoping Solving Problem...";
        }
        #endregion

        private  void LoadTask(object sender,EventArgs e)
        {
            // InputData reads the selected model and answers through LoadDataSuccessfully, which
            // LoadDataSuccessfullyUpdateInterface handles.
            input_data.initData(((LoadDataEventArgs)e).model);
        }

    }
}
