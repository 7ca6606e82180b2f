/*
 * Work station holding a machine number and the tasks assigned to it, each stored as its own Task
 * copy.
 */
using System.Collections.Generic;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public class WorkStation
    {
        public List<Task> taskList;
        public readonly int machineNumber;//machine number that this work station allocated
        public WorkStation(int machineNumber)
        {
            this.machineNumber = machineNumber;
            taskList = new List<Task>();
        }

        public void addTaskToWorkStation(Task task,float estimateTime=-1)
        {
            // -1 means no override: a task added without an estimate keeps its own time_estimate.
            if (estimateTime == -1)
                estimateTime = task.time_estimate;
            // A new Task is stored, so overriding the estimate here leaves the caller's task
            // unchanged.
            Task temp = new Task(task.id, estimateTime, task.name, task.machine_number, task.pre_tasks, "");
            taskList.Add(temp);
        }
    }
}
