/*
 * Base class for the line balancing solvers: it holds the input data, output targets and a success
 * event, and turns a task sequence into workstations under the cycle time. CountWorkStation,
 * parseScheduleToWorkStation and CountRemainTimeOfLastWorkstation apply the same packing rule.
 * Tasks are placed in sequence order, and a station holds tasks of one machine only. A task longer
 * than the cycle time fills whole stations and puts its leftover in one more. A short task joins
 * the open station of its machine only if it fits the idle time left. Subclasses override Solve
 * and pass their best sequence to onSolvingProblemSuccessfully.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Collections.Generic;
namespace assembly_line_balance_demo_ga_dp_obrato_2013.Controller.Algorithm
{
    using Microsoft.Office.Interop.Excel;
    public class Algorithm
    {
        public const String GENETIC_ALGORITHM = "Genetic Algorithm";
        public const String DYNAMIC_ALGORITHM = "Dynamic Algorithm";
        public const String HC_ALGORITHM = "HC Algorithm";
        public const String AC_ALGORITHM = "Ant Colony Algorithm";
        protected InputData inputData;
        protected bool stopSolvingProblem = false;
        public String outputName;
        public _Worksheet oSheet;
        public int oSheetRowIndex;
        public event EventHandler SolvingProblemSuccessfully;
        /// <summary>
        /// Does nothing when no handler is attached. Otherwise the sequence is converted into
        /// WorkStation objects before the handlers run.
        /// </summary>
        public void onSolvingProblemSuccessfully(List<int> acceptableSolution, TimeSpan ts)
        {
            if (SolvingProblemSuccessfully != null)
                SolvingProblemSuccessfully(this, new SolvedProblemSuccessfullyArgs(parseScheduleToWorkStation(acceptableSolution),ts));
        }
        /// <summary>
        /// Only sets the flag to true; nothing in this class resets it.
        /// </summary>
        public void StopSolving()
        {
            stopSolvingProblem = true;
        }
        public virtual void Solve()
        { }

        /// <summary>
        /// buf is the idle time left in the open station, and prevMachine is that station's
        /// machine; its start value of -1 makes the first task open a station. Trace with ct 10,
        /// one machine and times 4, 5, 23: 4 opens station 1 with buf 6, and 5 fits, leaving 1.
        /// Then 23 needs 3 stations and its leftover of 3 doesn't fit, so the count is 4 and buf is
        /// 7.
        /// </summary>
        protected int CountWorkStation(List<int> schedule)
        {
            int result = 0;
            float ct = inputData.cycle_time;
            float buf = 0;
            int prevMachine = -1;
            Dictionary<int, Task> listTask = inputData.listTask;
            for (int i = 0; i < schedule.Count; i++)
            {
                int t = schedule[i];
                // Throws KeyNotFoundException for a task id that is not in listTask.
                Task tcur = listTask[t];
                if (tcur.machine_number == prevMachine)
                {
                    if (tcur.time_estimate > ct)
                    {
                        int countWorkStation = (int)Math.Ceiling(1.0 * tcur.time_estimate / ct);
                        // The leftover is time - (k-1)*ct; with ct 10 and time 13, k is 2 and the
                        // leftover is 3. If the leftover fits the open station, only the k-1 full
                        // stations are new, and buf drops to 0 because the last station added is
                        // full.
                        if (tcur.time_estimate - (countWorkStation - 1) * ct <= buf)
                        {
                            buf = 0;
                            result += countWorkStation - 1;
                        }
                        else
                        {
                            result += countWorkStation;
                            buf = ct - (tcur.time_estimate - (countWorkStation - 1) * ct);
                        }
                    }
                    else
                    {
                        if (tcur.time_estimate <= buf)
                            buf -= tcur.time_estimate;
                        else
                        {
                            result++;
                            buf = ct - tcur.time_estimate;
                        }
                    }
                }
                else
                {
                    // A machine change always opens new stations, even when the previous station
                    // still has idle time.
                    prevMachine = tcur.machine_number;
                    if (tcur.time_estimate > ct)
                    {
                        int countWorkStation = (int)Math.Ceiling(1.0 * tcur.time_estimate / ct);
                        result += countWorkStation;
                        // An exact multiple leaves a leftover of ct and buf 0; for example, time
                        // 20 with ct 10.
                        buf = ct - (tcur.time_estimate - (countWorkStation - 1) * ct);
                    }
                    else
                    {
                        result++;
                        buf = ct - tcur.time_estimate;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares lengths only, so duplicate or missing ids go undetected.
        /// </summary>
        protected bool IsACompleteSchedule(List<int> schedule)
        {
            return schedule.Count == inputData.listTask.Count;
        }
        /// <summary>
        /// Builds the same packing as CountWorkStation, as WorkStation objects in line order. Full
        /// slices of a long task are added with ct and its leftover with the leftover time. A task
        /// that fits whole is added with -1.
        /// </summary>
        protected List<WorkStation> parseScheduleToWorkStation(List<int> schedule)
        {
            List<WorkStation> result = new List<WorkStation>();
            int countWorkStation = 0;
            float ct = inputData.cycle_time;
            float buf = 0;
            int prevMachine = -1;
            Dictionary<int, Task> listTask = inputData.listTask;
            for (int i = 0; i < schedule.Count; i++)
            {
                int t = schedule[i];
                Task tcur = listTask[t];
                if (tcur.machine_number == prevMachine)
                {
                    if (tcur.time_estimate > ct)
                    {
                        int countWorkStationTemp = (int)Math.Ceiling(1.0 * tcur.time_estimate / ct);
                        if (tcur.time_estimate - (countWorkStationTemp - 1) * ct <= buf)
                        {
                            buf = 0;
                            countWorkStation += countWorkStationTemp - 1;
                            // The leftover goes into the station already open, which comes before
                            // the k-1 new full stations.
                            result.Last<WorkStation>().addTaskToWorkStation(tcur, tcur.time_estimate - (countWorkStationTemp - 1) * ct);
                            for (int j = 0; j < countWorkStationTemp - 1; j++)
                            {
                                WorkStation ws = new WorkStation(prevMachine);
                                ws.addTaskToWorkStation(tcur, ct);
                                result.Add(ws);
                            }
                        }
                        else
                        {
                            countWorkStation += countWorkStationTemp;
                            buf = ct - (tcur.time_estimate - (countWorkStationTemp - 1) * ct);
                            for (int j = 0; j < countWorkStationTemp - 1; j++)
                            {
                                WorkStation ws = new WorkStation(prevMachine);
                                ws.addTaskToWorkStation(tcur, ct);
                                result.Add(ws);
                            }
                            // Here the leftover station comes last, so its idle time is what buf
                            // carries to the next task.
                            WorkStation lWs = new WorkStation(prevMachine);
                            lWs.addTaskToWorkStation(tcur, tcur.time_estimate - (countWorkStationTemp - 1) * ct);
                            result.Add(lWs);
                        }
                    }
                    else
                    {
                        if (tcur.time_estimate <= buf)
                        {
                            buf -= tcur.time_estimate;
                            result.Last<WorkStation>().addTaskToWorkStation(tcur, -1);
                        }
                        else
                        {
                            countWorkStation++;
                            buf = ct - tcur.time_estimate;
                            WorkStation ws = new WorkStation(prevMachine);
                            ws.addTaskToWorkStation(tcur, -1);
                            result.Add(ws);
                        }
                    }
                }
                else
                {
                    prevMachine = tcur.machine_number;
                    if (tcur.time_estimate > ct)
                    {
                        int countWorkStationTemp = (int)Math.Ceiling(1.0 * tcur.time_estimate / ct);
                        countWorkStation += countWorkStationTemp;
                        buf = ct - (tcur.time_estimate - (countWorkStationTemp - 1) * ct);
                        for (int j = 0; j < countWorkStationTemp - 1; j++)
                        {
                            WorkStation ws = new WorkStation(prevMachine);
                            ws.addTaskToWorkStation(tcur, ct);
                            result.Add(ws);
                        }
                        WorkStation lWs = new WorkStation(prevMachine);
                        lWs.addTaskToWorkStation(tcur, tcur.time_estimate - (countWorkStationTemp - 1) * ct);
                        result.Add(lWs);
                    }
                    else
                    {
                        countWorkStation++;
                        buf = ct - tcur.time_estimate;
                        WorkStation ws = new WorkStation(prevMachine);
                        ws.addTaskToWorkStation(tcur, -1);
                        result.Add(ws);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the idle time of the last station the packing rule produces for the schedule;
        /// the schedule must be non-empty. Only the trailing run of tasks on the last task's
        /// machine is replayed, because a machine change always opens a fresh station.
        /// </summary>
        protected float CountRemainTimeOfLastWorkstation(List<int> schedule)
        {
            int lastGen = schedule[schedule.Count - 1];
            int prevGen = (schedule.Count > 1) ? schedule[schedule.Count - 2] : -1;
            Task lastTask = inputData.listTask[lastGen];
            Task prevTask = (prevGen != -1) ? inputData.listTask[prevGen] : null;
            float ct = inputData.cycle_time;
            float bufLastWs = ct;
            // With a single task, or a machine change just before it, the last station holds only
            // this task's leftover. For example, ct 10 and time 23 leave 10 - 3 = 7.
            if (prevTask == null || prevTask.machine_number != lastTask.machine_number)
                bufLastWs -= lastTask.time_estimate - ((int)Math.Ceiling(lastTask.time_estimate / ct) - 1) * ct;
            else
            {
                Dictionary<int, Task> listTask = inputData.listTask;
                List<int> remainWsGens = new List<int>();
                // Walks back to the first task of the trailing same-machine run; the last two
                // tasks are already known to share the machine. With two tasks, r starts at -1 and
                // is raised to 0. Otherwise it stops at 0, or at a task of another machine and is
                // then raised by one.
                int r = schedule.Count - 3;
                while (r > 0 && listTask[schedule[r]].machine_number == lastTask.machine_number) r--;
                if (r < 0 || listTask[schedule[r]].machine_number != lastTask.machine_number) r++;
                bufLastWs = 0; // no station of this machine is open before the first task of its run

                remainWsGens = schedule.GetRange(r, schedule.Count - r);
                foreach (int i in remainWsGens)
                {
                    Task task = listTask[i];
                    // Replays CountWorkStation's rule. With ct 10 and run times 4 and 5, 4 opens a
                    // station leaving 6, and 5 fits, leaving 1.
                    if (task.time_estimate <= ct)
                    {
                        if (task.time_estimate <= bufLastWs)
                            bufLastWs -= task.time_estimate;
                        else
                            bufLastWs = ct - task.time_estimate;
                    }
                    else
                    {
                        int countWs = (int)Math.Ceiling(task.time_estimate / ct);
                        if ((task.time_estimate - (countWs - 1) * ct) <= bufLastWs)
                            bufLastWs = 0;
                        else
                            bufLastWs = ct - (task.time_estimate - (countWs - 1) * ct);
                    }
                }
            }
            return bufLastWs;
        }
    }
}
