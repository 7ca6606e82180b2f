using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Threading;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013;
using System.Diagnostics;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    /// <summary>
    /// Builds each schedule one task at a time, always taking a ready task that keeps the
    /// workstation count lowest. Ties are kept as extra starting points, and some of them are tried
    /// again later.
    /// </summary>
    class HillClimbingAlgorithm : Controller.Algorithm.Algorithm
    {
        private Dictionary<int, Task> taskList;

        // Diagram interaction
        private const double pAvoidLocalOptimation = 0.4;
        /// <summary>
        /// Depth of the look-ahead that breaks ties between states ending on different machines.
        /// Each level can recurse once per tied candidate, so raising it multiplies the work.
        /// </summary>
        private const int stepJump = 7;
        /// <summary>
        /// Tie states are enqueued only while the queue holds fewer than this many.
        /// </summary>
        private const int baseOfTempStatesList = 100;
        private string outputName;
        private Microsoft.Office.Interop.Excel._Worksheet oSheet = null;
        private int oSheetRowIndex = 0;
        // End diagram interaction
        public HillClimbingAlgorithm(InputData inputData, String outputName = "output.txt", Microsoft.Office.Interop.Excel._Worksheet oSheet = null, int oSheetRowIndex = 0)
        {
            this.inputData = inputData;
            this.taskList = inputData.listTask;

            this.outputName = outputName;
            this.oSheet = oSheet;
            this.oSheetRowIndex = oSheetRowIndex;
        }
        public override void Solve()
        {
            Stopwatch sw = new Stopwatch();
            Random randomValue = new Random();
            // Partial schedules still to be grown, each holding task ids in scheduled order.
            Queue<List<int>> tempStates = new Queue<List<int>>();
            List<int> finalSolution = null;
            int lowestWorkstation = int.MaxValue;

            sw.Start();

            //Find branch tasks
            foreach (KeyValuePair<int, Task> itask in taskList)
            {
                Task task = itask.Value;
                // Every task without predecessors seeds one start, so a model with several such
                // tasks is tried from each of them.
                if (task.pre_tasks.Count == 0)
                    tempStates.Enqueue(new List<int>() { task.id });
            }

            // While that queue tempPopulation not empty
            while (tempStates.Count > 0)
            {
                var currentTempStates = new List<List<int>>();
                List<int> currentState = tempStates.Dequeue();
                // Grows this start to a full schedule and collects, into currentTempStates, the
                // tied alternatives passed on the way.
                List<int> bestState = FindTheFinalSolution(currentState, currentTempStates);
                int currentNumberOfWorkstation = CountWorkStation(bestState);
                // Strict less-than: among equal counts, the first schedule found stays.
                if (currentNumberOfWorkstation < lowestWorkstation)
                {
                    finalSolution = bestState;
                    lowestWorkstation = currentNumberOfWorkstation;
                }
                AddCurrentTempStateByProbality(randomValue, currentTempStates, tempStates);
            }

            sw.Stop();
            TimeSpan ts = sw.Elapsed;

            // Build and echo final solution
            StringBuilder finalSolutionTrace = new StringBuilder("");
            foreach (int ID in finalSolution)
            {
                finalSolutionTrace.Append(ID + " ");
            }


            if (oSheet != null)
            {
                Thread.Sleep(new Random().Next(1000));
                // Columns 2 to 4 of the given row get the station count, the elapsed time and the
                // task order.
                this.oSheet.Cells[this.oSheetRowIndex, 2] = this.CountWorkStation(finalSolution);
                // Hundredths come from Milliseconds / 10, so 1 min 2.345 s gives 00:01:02.34.
                // ts.Hours drops whole days.
                this.oSheet.Cells[this.oSheetRowIndex, 3] = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                this.oSheet.Cells[this.oSheetRowIndex, 4] = finalSolutionTrace.ToString();
            }

            onSolvingProblemSuccessfully(finalSolution, ts);
        }
        /// <summary>
        /// To find the final solution.
        /// idea: From the currentWorkState we will try to fill any possible task to that state 
        /// </summary>
        /// <param name="currentState"></param>
        /// <param name="tempStates"></param>
        /// <returns></returns>
        private List<int> FindTheFinalSolution(List<int> currentState, List<List<int>> tempStates)
        {
            // If stopSolvingProblem is already set, the loop never runs and the start state comes
            // back unchanged, so Solve still ends and raises its event.
            List<int> bestState = currentState;
            while (currentState.Count < taskList.Count && !this.stopSolvingProblem)
            {
                // Reset on each step so that the first ready task, compared against no state,
                // always becomes the best.
                bestState = null;
                List<List<int>> currentTempStates = new List<List<int>>();

                // Foreach TaskID in taskList
                foreach (int taskID in taskList.Keys)
                {
                    // Don't pick this taskid to add to current state
                    if (!CanAddthisTaskToSchedule(taskID, currentState))
                    {
                        continue;
                    }
                    // -> create a temp list contains the current workflow and task we need to analyst(added to this workflow)
                    List<int> temp = new List<int>(currentState);
                    temp.Add(taskID);
                    // Create a flag variable to test temp is better than bestWorkFlow or not.
                    bool? isBetter = IsBetterState(temp, bestState);

                    // if state is not better or worse -> add it to currentTempState
                    if (isBetter == null)
                    {
                        currentTempStates.Add(temp);
                    }
                    else if ((bool)isBetter)
                    {
                        // if temp is better then: clear the current states and replace it by temp
                        currentTempStates.Clear();
                        bestState = temp;
                    }
                }
                currentState = bestState;
                // Only ties with the last best survive to here, because an improvement clears the
                // ties gathered before it.
                tempStates.AddRange(currentTempStates);
            }
            return bestState;
        }
        private bool? IsBetterState(List<int> needEvalueState, List<int> bestState)
        {
            //tinh so CPS cho needEvalueState
            int currentWorkStation = CountWorkStation(needEvalueState);
            // Use workflow to count work station and count  the bestWorkFlow to  
            int bestWorkstation = bestState != null ? CountWorkStation(bestState) : int.MaxValue;

            if (currentWorkStation < bestWorkstation) { return true; }
            if (currentWorkStation > bestWorkstation) { return false; }
            // Same count: the last stations decide, and null means neither state is better.
            return IsBetterLastWorkStation(needEvalueState, bestState);
        }
        private bool? IsBetterLastWorkStation(List<int> state1, List<int> state2)
        {
            Task lastTaskOfState1 = taskList[state1.Last()];
            Task lastTaskOfState2 = taskList[state2.Last()];

            // When the last tasks are on different machines, their free times are not compared;
            // the look-ahead decides instead.
            if (lastTaskOfState1.machine_number != lastTaskOfState2.machine_number) { return IsBetterInNextSteps(state1, state2); }
            float lastWorkstationRemainTime1 = CountRemainTimeOfLastWorkstation(state1);
            float lastWorkstationRemainTime2 = CountRemainTimeOfLastWorkstation(state2);
            // On the same machine, the state leaving more free time in its last station counts as
            // better.
            if (lastWorkstationRemainTime1 < lastWorkstationRemainTime2) { return false; }
            if (lastWorkstationRemainTime1 > lastWorkstationRemainTime2) { return true; }
            return null;
        }
        /// <summary>
        /// Compare two states by the workstation count reached a few steps ahead
        /// </summary>
        /// <param name="state1"></param>
        /// <param name="state2"></param>
        /// <returns></returns>
        private bool? IsBetterInNextSteps(List<int> state1, List<int> state2)
        {
            // Each result is its input plus one task, or null. The deeper steps only choose which
            // task to add when counts tie.
            List<int> futureState = TryToJumpOverLocalOptimization((new List<int>(state1)), stepJump);
            List<int> futureState2 = TryToJumpOverLocalOptimization(new List<int>(state2), stepJump);
            int countWorkstationForState1 = CountWorkStation(futureState);
            int countWorkstationForState2 = CountWorkStation(futureState2);
            if (countWorkstationForState1 > countWorkstationForState2) { return false; }
            if (countWorkstationForState1 < countWorkstationForState2) { return true; }
            return null;
        }
        /// <summary>
        /// Returns null when no task can be added. stepJump hides the constant and drops by one per
        /// level, so at 0 the first of tied candidates is kept.
        /// </summary>
        private List<int> TryToJumpOverLocalOptimization(List<int> currentState, int stepJump = HillClimbingAlgorithm.stepJump)
        {
            List<int> bestState = null, bestFuture = null;
            foreach (int taskID in taskList.Keys)
            {
                if (!CanAddthisTaskToSchedule(taskID, currentState)) { continue; }
                List<int> temp = new List<int>(currentState);
                temp.Add(taskID);
                int countCPS = CountWorkStation(temp);
                int countBest = bestState != null ? CountWorkStation(bestState) : int.MaxValue;
                // A strictly lower count replaces the best and drops its cached look-ahead.
                if (countCPS < countBest) { bestState = temp; bestFuture = null; }
                else if (countCPS == countBest && stepJump > 0)
                {
                    // a tie goes to the state whose next steps need fewer workstations
                    List<int> future = TryToJumpOverLocalOptimization(temp, stepJump - 1);
                    // The best's look-ahead is computed once and reused until the best changes.
                    bestFuture = bestFuture ?? TryToJumpOverLocalOptimization(bestState, stepJump - 1);
                    if (future != null && CountWorkStation(future) < CountWorkStation(bestFuture)) { bestState = temp; bestFuture = future; }
                }
            }
            return bestState;
        }
        /// <summary>
        /// A task is ready when it is not scheduled yet and all its predecessors are. A predecessor
        /// id that is not a key of taskList is never scheduled, so its task never becomes ready.
        /// </summary>
        private bool CanAddthisTaskToSchedule(int taskID, List<int> currentState)
        {
            Task task = taskList[taskID];
            //If the currentState contains this taskID, then skip it
            if (currentState.Contains(taskID)) { return false; }
            //this task can execute if the pregenerating workflow contains all pre_task of it 
            foreach (int preTaskID in task.pre_tasks)
            {
                if (!currentState.Contains(preTaskID))
                {
                    return false;
                }
            }
            return true;
        }
        private void AddCurrentTempStateByProbality(Random randomValue, List<List<int>> currentTempStates, Queue<List<int>> tempStates)
        {
            foreach (List<int> state in currentTempStates)
            {
                //Randompossility value is the random value that chosen randomly
                double randompossilityValue = randomValue.NextDouble();
                //Check  pAvoidLocalOptimation. If random value less than of that value, add the state to tempState queue
                if (randompossilityValue <= pAvoidLocalOptimation && tempStates.Count < baseOfTempStatesList)
                {
                    tempStates.Enqueue(state);
                }
            }
        }
    }
}
