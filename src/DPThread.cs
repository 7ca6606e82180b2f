/*
 * Wraps one model id and its target worksheet so the solver can run as a parameterless thread
 * start. Solve loads that model's InputData through initData and passes it, with the sheet and a
 * start row, to DynamicPrograming.
 */
using System;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using Excel = Microsoft.Office.Interop.Excel;

namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    class DPThread {
        private int model;
        private Microsoft.Office.Interop.Excel._Worksheet oSheet;
        public DPThread(int model, Microsoft.Office.Interop.Excel._Worksheet oSheet) {
            this.model = model;
            this.oSheet = oSheet;
        }
        public void Solve(){

            InputData inputdata = new InputData();
            inputdata.initData(this.model);
            Console.WriteLine("\tStarting debug model {0}",this.model);
            // Row 1 already holds the headers written by DPDebug, so output begins on row 2.
            int row = 2;

            string fileName = "";

            DynamicPrograming dpObj = new DynamicPrograming(inputdata,new SolveALBPEventDPArgs("Dynamic Algorithm"),fileName,oSheet,row);
            dpObj.Solve();
            Console.WriteLine("=========Finish DP with model {0}",model);
        }
    }
}
