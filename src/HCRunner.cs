/*
 * A console entry point runs the hill-climbing solver on a fixed list of model numbers in parallel
 * and records each result in one Excel sheet. Main gives each model its own row from 2 onward,
 * writes the model number to column A, and starts an HCObject thread for it. That thread loads the
 * model's data and runs HillClimbingAlgorithm, which fills the rest of the row. Main joins every
 * thread before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    class HCDebug
    {
        public static void Main()
        {
            int[] models = { 201, 202, 203, 204, 205, 301, 302, 303, 304, 305, 306, 701, 702, 703, 704, 705, 706, 1001, 1002, 1003, 1004, 1005, 1006, 1, 2 };
            var xlApp = new Excel.Application();
            xlApp.Visible = true;
            var xlWorkbook = xlApp.Workbooks.Add(System.Reflection.Missing.Value);
            string[] header = { "Model", "Workstation", "RunTime", "Solution" };

            List<Thread> threadList = new List<Thread>();

            Excel._Worksheet oSheet = xlWorkbook.ActiveSheet;
            oSheet.Name = "HC Debug";
            oSheet.Range["A1", "D1"].Value2 = header;
            // rowInd is pre-incremented before each use, so the first model lands in row 2 under
            // the header.
            int rowInd = 1;
            foreach (int m in models)
            {
                var HCO = new HCObject(m, oSheet, ++rowInd);
                var th = new Thread(HCO.Solve);
                oSheet.Cells[rowInd, 1] = m.ToString();
                threadList.Add(th);
                th.Start();
            }

            foreach (Thread th in threadList)
            {
                th.Join();
            }
        }
    }

    class HCObject
    {
        private int model;
        private Excel._Worksheet oSheet;
        private int rowIndex;
        List<int> populations = new List<int> { 10, 20, 30 };

        public HCObject(int model, Excel._Worksheet oSheet, int rowIndex)
        {
            this.model = model;
            this.oSheet = oSheet;
            this.rowIndex = rowIndex;
        }
        public void Solve()
        {
            // Load input data and model
            InputData inputData = new InputData();
            inputData.initData(this.model);

            // Solve runs synchronously on this model's thread, and every model is given the same
            // output file name.
            HillClimbingAlgorithm hc = new HillClimbingAlgorithm(inputData, "output.txt", this.oSheet, this.rowIndex);
            hc.Solve();

        }
    }

}
