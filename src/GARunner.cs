/*
 * A console entry point runs a parameter sweep of the genetic algorithm and writes the results
 * into a visible Excel workbook. Main adds one worksheet per model number and starts a GaObject
 * for each on its own thread. Each GaObject loads that model's data, then starts a separate
 * GeneticAlgorithm thread for every population size and crossover/mutation rate pair; each of
 * those threads owns one sheet row. Rows are numbered from 2 in the order the threads are created.
 * Column A is filled here, and the algorithm threads fill the remaining columns later, with every
 * write made under a lock on the worksheet object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    class GADebug
    {
        public static void Main()
        {
            int[] models = { 203 };
            var xlApp = new Excel.Application();
            xlApp.Visible = true;
            var xlWorkbook = xlApp.Workbooks.Add(System.Reflection.Missing.Value);
            // Five columns A to E: GaObject writes A, and each GeneticAlgorithm run writes B to E
            // of its own row.
            string[] header = { "Population", "Rate", "Workstation", "RunTime", "Solution" };
            List<Thread> threadList = new List<Thread>();

            foreach (int m in models)
            {
                // The sheet is named after the model, so each model's sweep lands on its own tab.
                Excel._Worksheet oSheet = xlWorkbook.Sheets.Add();
                oSheet.Name = m.ToString();
                // header row.
                oSheet.Range["A1", "E1"].Value2 = header;

                var GAO = new GaObject(m, oSheet);
                var th = new Thread(GAO.Solve);
                threadList.Add(th);
                th.Start();
            }

            // Main returns only after every model thread, and through it every algorithm thread,
            // has finished.
            foreach(Thread th in threadList)
            {
                th.Join();
            }
        }
    }

    class GaObject
    {
        private int model;
        private Excel._Worksheet oSheet;
        /// <summary>
        /// Population sizes tried for each model; each one gets a full pass over the rate grid.
        /// </summary>
        List<int> populations = new List<int> { 10, 20, 30 };

        public GaObject(int model, Excel._Worksheet oSheet)
        {
            this.model = model;
            this.oSheet = oSheet;
        }
        public void Solve()
        {
            // Load input data and model
            InputData inputData = new InputData();
            inputData.initData(this.model);

            // Row 1 holds the header, so results start at row 2 and rise by one per started run.
            int rowIndex = 2;
            List<Thread> tlList = new List<Thread>();
            foreach (int population in this.populations)
            {

                // try each combination of crossover and mutation rates

                Console.WriteLine("\tStarting debug model {0} with population {1}", this.model, population);

                // Crossover rate starts at 0.5 and steps by 0.2 while below 1.1, and the inner
                // loop does the same for mutation from 0.3; every pair yields one run and one row.
                for (float crossRate = 0.5f; crossRate < 1.1; crossRate += 0.2f)
                {
                    for (float mutationRate = 0.3f; mutationRate < (1.1f); mutationRate += 0.2f)
                    {
                        var dataConcrete = new Dictionary<string, float>();
                        dataConcrete.Add("population", population);
                        dataConcrete.Add("crossover_rate", crossRate);
                        dataConcrete.Add("mutation_rate", mutationRate);

                        try
                        {
                            // If this write throws, the catch repeats it once under the same lock;
                            // a second failure propagates out of Solve and ends this thread.
                            lock (this.oSheet)
                            {
                                this.oSheet.Cells[rowIndex, 1] = population;
                            }
                        }
                        catch (System.Exception)
                        {
                            lock (this.oSheet)
                            {
                                this.oSheet.Cells[rowIndex, 1] = population;
                            }
                        }

                        var sargs = new Controller.SolveALBPEventGAArgs(dataConcrete);

                        // Every run for the same model gets the same output file name.
                        string outputPath = String.Format("output{0}.txt", model.ToString());

                        // Each run receives the shared inputData and its own row index, so runs
                        // never write to the same row.
                        GeneticAlgorithm gaCls = new GeneticAlgorithm(inputData, sargs, outputPath, this.oSheet, rowIndex);
                        var th = new Thread(gaCls.Solve);
                        tlList.Add(th);
                        th.Start();
                        
                        rowIndex++;
                    }
                }

                Console.WriteLine("=========Finish Ga with model {0} population {1}=========", this.model,
                    population);
            }

            // Joining here keeps Main's join on this thread waiting until all rows of this model
            // are written.
            foreach (Thread th in tlList)
            {
                th.Join();
            }
        }
    }
}
