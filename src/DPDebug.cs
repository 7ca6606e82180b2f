/*
 * Runs the dynamic-programming solver for a fixed list of model ids in parallel, one thread per
 * model, and hands each thread its own worksheet in a single new Excel workbook. The main thread
 * creates each sheet and its header row before starting that model's thread. It then joins all
 * threads, and only after that saves the workbook, so the file is written once every solver has
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013;
using Excel = Microsoft.Office.Interop.Excel;
namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    class DPDebug {
        public static void Main() {
            int[] modelList = { 201, 202, 203, 204, 205,301, 302, 303, 304, 305, 306 };
            Excel.Application excelApp = new Excel.Application();
            excelApp.Visible = true;
            Excel._Workbook WorkBook = excelApp.Workbooks.Add(Type.Missing);
            string[] headers = new string[] { "Workstation","RunTime","Solution" };
            
            List<Thread> threadList = new List<Thread>();
            foreach (int item in modelList) {
                Thread threadObj;
                Excel._Worksheet oSheet = WorkBook.Sheets.Add(Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing);
                oSheet.Name = item.ToString();
                // A one-row string array assigned to A1:C1 fills the three cells left to right,
                // and DPThread starts its output on row 2 below them.
                oSheet.get_Range("A1", "C1").Value2 = headers;
                DPThread dpThread = new DPThread(item,oSheet);
                threadObj = new Thread(new ThreadStart(dpThread.Solve));
                threadList.Add(threadObj);
                threadObj.Start();
            }
            // Every thread is joined before SaveAs so that no sheet is saved while its solver is
            // still running.
            foreach (Thread item in threadList) {
                item.Join();
            }
            WorkBook.SaveAs(@"D:\output.xls",Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Excel.XlSaveAsAccessMode.xlNoChange,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
        }
    }
}
