/*
 * Serializable description of one assembly task: its id, time estimate, name, machine number and
 * the ids of tasks that must come before it, as read by Ant's precedence check.
 */
using System;
using System.Collections.Generic;

namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    [Serializable]
    public class Task {
        public string name;
        public string description;
        public int machine_number;
        public int parent_task_id;
        public List<int> pre_tasks;
        public List<int> post_tasks;
        private int _id;
        private float _time_estimate;

        public int id {
            get { return _id; }
            set { _id = value; }
        }

        public float time_estimate {
            get { return _time_estimate; }
            set { _time_estimate = value; }
        }

        /// <summary>
        /// parent_task_id and post_tasks are not set here, so they stay 0 and null. pre_tasks is
        /// stored as the caller's own list, not a copy.
        /// </summary>
        public Task(int id,float time_estimate, string name, int machine_number, List<int> pre_tasks, string description = "") {
            this.id = id;
            this.time_estimate = time_estimate;
            this.name = name;
            this.machine_number = machine_number;
            this.description = description;
            this.pre_tasks = pre_tasks;
        }
    }
}
