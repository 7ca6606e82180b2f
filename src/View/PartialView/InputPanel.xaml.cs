/*
 * Code-behind for the panel that shows loaded tasks in a grid. UpdateGUIAfterLoadDataSuccessfully
 * hides the grid when no tasks were loaded; otherwise it passes the tasks to InsertDataToTable,
 * which builds a DataTable with one row per task and binds that table's view to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{

    public partial class InputPanel : UserControl
    {
        #region variables
        private DataView _dataViewTaskList;
        #endregion
        #region properties

        public DataView DataViewTaskList
        {
            get { return _dataViewTaskList; }
            set { _dataViewTaskList = value; }
        }
        #endregion

        public InputPanel()
        {
            InitializeComponent();
        }

        public void InsertDataToTable(DataGrid grid, List<Task> taskList)
        {
            // Columns 0 to 3 hold id, name, time estimate and machine; columns 4 to 8 hold up to
            // five predecessor task ids.
            DataTable table = new DataTable("Task");//Create Table
            //Create Columns
            table.Columns.Add("ID", typeof(int));

            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Time Estimate", typeof(float));
            table.Columns.Add("Machine", typeof(int));
            table.Columns.Add("PreTask1", typeof(int));
            table.Columns.Add("PreTask2", typeof(int));
            table.Columns.Add("PreTask3", typeof(int));
            table.Columns.Add("PreTask4", typeof(int));
            table.Columns.Add("PreTask5", typeof(int));
            //Add Data For Table
            foreach (var task in taskList)
            {
                // Rows.Add fills only the first four columns, so the predecessor columns start out
                // as DBNull.
                table.Rows.Add(task.id,task.name, task.time_estimate, task.machine_number);
                // Predecessors go into consecutive columns from index 4: a task with pre_tasks {2,
                // 5} gets PreTask1 = 2 and PreTask2 = 5, and PreTask3 to PreTask5 stay empty.
                int i = 4;//add pretasks to table
                foreach (int item in task.pre_tasks)
                {
                    table.Rows[table.Rows.Count-1][i] = item;
                    i++;
                }
            }
            //Add Data to Grid
            grid.ItemsSource = table.AsDataView();
        }

        public void UpdateGUIAfterLoadDataSuccessfully(Dictionary<int, Task> tasks)
        {
            if (tasks.Count() > 0)
            {
                InsertDataToTable(inputdata_grid, tasks.Values.ToList());
                // The grid takes the panel's own current visibility, so it shows only when the
                // panel itself is visible.
                this.inputdata_grid.Visibility = this.Visibility;
            }
            else
            {
                this.inputdata_grid.Visibility = Visibility.Hidden;
            }
        }
    }
}
