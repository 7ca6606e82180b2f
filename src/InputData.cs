using System;
using System.Collections.Generic;
using System.Linq;
using assembly_line_balance_demo_ga_dp_obrato_2013;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013.Model;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    /// <summary>
    /// Instances are written and read with BinaryFormatter inside InputDataSerialize.
    /// </summary>
    [Serializable]
    public class InputData
    {
        public event EventHandler LoadDataSuccessfully;

        public float cycle_time;
        public int model;
        private Dictionary<int, Task> _listTask;

        public Dictionary<int, Task> listTask
        {
            get { return _listTask; }
            set { _listTask = value; }
        }
        
        /// <summary>
        /// constructor
        /// </summary>
        public InputData()
        {
            
        }

        /// <summary>
        /// raise event LoadDataSuccessfully
        /// </summary>
        public void OnLoadDataSuccessfully()
        {
            // Raised only when a handler is attached. The sender is a new object rather than this
            // instance, and listTask may be null after a file load that found no match.
            if (LoadDataSuccessfully != null)
            {
                LoadDataSuccessfullyEventArgs e = new LoadDataSuccessfullyEventArgs(listTask, cycle_time, model);
                LoadDataSuccessfully(new Object(), e);
            }
        }

        /// <summary>
        /// Init data from file, then raise event LoadDataSuccessfully
        /// </summary>
        public void initData(int model)
        {
            // The load comes first so handlers see the new values. The event is raised even when
            // nothing matched.
            this.initDataFromFile(model);
            this.OnLoadDataSuccessfully();
        }

        /// <summary>
        /// init data from file
        /// </summary>
        public void initDataFromFile(int model)
        {
            InputDataSerialize inputData = new InputDataSerialize();
            // SerializeReader gives null for a missing or unreadable file. The empty instance then
            // makes the filter below find nothing.
            inputData = inputData.SerializeReader(@"", "LVTNDB.bin") ?? inputData;

            //filter data in list loaded from file have model same parameter model
            var matchedList = inputData.inputDataList.Where(inputList=>inputList.model==model);
            //no such model (or no file to read): no tasks, so the load is reported unsuccessful
            if (!matchedList.Any()) { this.listTask = null; return; }
            //suppose that the first
            this.model = matchedList.First().model;
            // When several entries share the model, only the first is used.
            this.listTask = matchedList.First().listTask;
            this.cycle_time = matchedList.First().cycle_time;
        }

        /// <summary>
        /// init data from database
        /// Step 1: Get all task data from database and put into list of task
        /// Step 2: Fill step to list task .one task have list pre task and list post task
        /// </summary>
        public void InitDataFromDatabase(int model)
        {
            this.model = model;
            TaskRelationshipDataContext taskRelationshipDataConttext=new TaskRelationshipDataContext();
            var modeldbs = from p in taskRelationshipDataConttext.Modeldbs
                                 where (p.FIEOPEngID == Convert.ToDecimal(model))
                                 select p;
            // First throws InvalidOperationException when no Modeldb row has this model id.
            this.cycle_time = (float)modeldbs.First().FTaktTime;

            var  taskdbs=from p in taskRelationshipDataConttext.Taskdbs
                        where (p.FIEOPENGID==Convert.ToDecimal(model))
                        select p;
            this.listTask = new Dictionary<int, Task>();
            Task task;
            
            foreach (Taskdb item in taskdbs)
            {
                // Up to five predecessors come from the five precedence columns, and empty columns
                // are skipped.
                List<int> pres = new List<int>();
                if (item.FTaskPrecedence1.HasValue)
                    pres.Add((int)item.FTaskPrecedence1.Value);
                if (item.FTaskPrecedence2.HasValue)
                    pres.Add((int)item.FTaskPrecedence2.Value);
                if (item.FTaskPrecedence3.HasValue)
                    pres.Add((int)item.FTaskPrecedence3.Value);
                if (item.FTaskPrecedence4.HasValue)
                    pres.Add((int)item.FTaskPrecedence4.Value);
                if (item.FTaskPrecedence5.HasValue)
                    pres.Add((int)item.FTaskPrecedence5.Value);
                // FStdTime.Value throws when the column is null. FSEQNO becomes the task id.
                task = new Task((int)item.FSEQNO, (float)item.FStdTime.Value, item.FTaskName, Convert.ToInt32(item.FMCSubID), pres, "");
                task.post_tasks = new List<int>();
                // A repeated FSEQNO within the model makes Add throw ArgumentException.
                this.listTask.Add(task.id,task);
            }

            //fill post_task
            foreach (KeyValuePair<int, Task> kvp in this.listTask)
            {
                // Post tasks are filled in a second pass because a predecessor may be read after
                // the task that needs it.
                foreach (int pre_task_id in kvp.Value.pre_tasks)
                {
                    // Throws KeyNotFoundException when a precedence id is not a task of this
                    // model.
                    Task pre_task = this.listTask[pre_task_id];
                    pre_task.post_tasks.Add(kvp.Value.id);
                }
            }
        }
    }
}
