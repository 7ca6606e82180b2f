/*
 * Shows a finished solve in two steps. First comes a one-line summary of elapsed time, station
 * count and algorithm name. Then comes one WorkStationBox per station, each filled with a
 * TaskInWorkStation per task. Both updates are queued through the control's Dispatcher with
 * BeginInvoke, so the method can be called from a non-UI thread. The summary is queued first and
 * the boxes follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public partial class ResultPanel : UserControl
    {
        public ResultPanel()
        {
            InitializeComponent();
        }

        public delegate void UpdaterDelegate();

        public void ShowSolutionToResultPanel(string algorithmName, TimeSpan ts, List<WorkStation> workstationList)
        {
            this.Dispatcher.BeginInvoke(new Action(delegate()
            {
                // Milliseconds / 10 turns milliseconds into hundredths: a 1234 ms span has Seconds
                // 1 and Milliseconds 234, so it shows as 00:00:01.23.
                resultPanelSumaryTextField.Text = String.Format("Solution Found in {0:00}:{1:00}:{2:00}.{3:00} \tWorkstation Number {4}\t Using {5}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10, workstationList.Count, algorithmName);
            }));

            this.Dispatcher.BeginInvoke(new Action(delegate()
                {
                    foreach (WorkStation ws in workstationList)
                    {
                        WorkStationBox wsBox = new WorkStationBox();

                        Label headerLabel = wsBox.workstationHeader.FindName("headerLabel") as Label;
                        // IndexOf gives the position in the list, plus one, as the station number;
                        // it searches the list again on each pass, and if an item appears twice
                        // both get the first match's number.
                        headerLabel.Content = string.Format("WS {0} (MNo.{1})", workstationList.IndexOf(ws) + 1, ws.machineNumber);

                        // Add taskBoxes to  workstationContent
                        foreach (Task task in ws.taskList)
                        {
                            TaskInWorkStation taskUC = new TaskInWorkStation();
                            (taskUC.FindName("taskNameLabel") as Label).Content = string.Format("Task {0} ({1})", task.id, task.time_estimate.ToString("n2"));
                            wsBox.workstationContent.Children.Add(taskUC);
                        }

                       // Boxes are appended to whatever result_stack_panel already holds; this
                       // method does not clear earlier results.
                       result_stack_panel.Children.Add(wsBox);
                    }
                }));
        }
    }
}
