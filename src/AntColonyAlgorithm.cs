/*
 * Solves the line balancing problem with an ant colony that shares one pheromone table. Each loop
 * creates a fresh set of ants, lets every ant build a task sequence on its own thread, then
 * deposits pheromone along those sequences. Ants from all loops are kept, and the sequence needing
 * the fewest workstations is written to the output file. That sequence is then reported, with the
 * elapsed time, through the base class's success event. Workstation counts and idle times come
 * from the Algorithm base class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller.Algorithm;
using assembly_line_balance_demo_ga_dp_obrato_2013.Model;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Diagnostics;
namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    public class AntColonyAlgorithm : Algorithm
    {
        private SolveALBPEventACArgs sargs;
        private int antNumber;
        private int loopTime;
        private Dictionary<int, Task> taskList;
        private List<Ant> antColonyList;
        private Pheromones pheromonesList;
        /// <summary>
        /// This field is public and static, and every constructor call replaces it with a new
        /// Random.
        /// </summary>
        public static Random randomValue;
        //Constructor
        public AntColonyAlgorithm(InputData inputData, SolveALBPEventACArgs sargs, string outputName="output.txt",_Worksheet oSheet=null,int oSheetRowIndex=0)
        {
            this.inputData = inputData;
            this.sargs = sargs;
            randomValue = new Random();
            taskList = inputData.listTask;
            this.outputName = outputName;
            this.oSheet = oSheet;
            this.oSheetRowIndex = oSheetRowIndex;
            // Throws KeyNotFoundException if either key is missing; the float values are truncated
            // to int.
            antNumber = (int)sargs.dict["ant_number"];
            loopTime = (int)sargs.dict["loop_number"];
            pheromonesList = new Pheromones();
        }
        
        public override void Solve()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int loop = 0;
            List<Ant> antColony = new List<Ant>(); // the ants of every loop, so the best path of any loop is found
            while (loop < loopTime)
            {
                // InitAntColony replaces the antColonyList field, and ReleaseAnt and
                // UpdatePheromone act on that field. These three calls must therefore keep this
                // order within each loop.
                antColony.AddRange(InitAntColony());
                ReleaseAnt();
                UpdatePheromone(antColony);
                loop++;
            }
            // The result is chosen from the ants of all loops. The stopwatch also covers writing
            // the output file.
            List<int> result = FoundResult(antColony);
            PrintOutResult(result,outputName);
            sw.Stop();
            TimeSpan ts = sw.Elapsed;
            onSolvingProblemSuccessfully(result, ts);
        }

        public void PrintOutResult(List<int> result,string outputName)
        {
            TextWriter tw = new StreamWriter(outputName, true);
            foreach (int item in result)
            {
                tw.Write("{0} ", item);
            }
            tw.WriteLine();
            tw.WriteLine("======WorkstationCount: {0}\n",CountWorkStation(result));
            tw.Close();
        }
        /// <summary>
        /// Starts one thread per ant. Joining all of them guarantees every path is finished before
        /// pheromone is deposited.
        /// </summary>
        public void ReleaseAnt()
        {
            List<Thread> listThread = new List<Thread>();
            Thread thr;
            foreach (Ant ant in antColonyList)
            {
                thr = new Thread(new ThreadStart(ant.FindPath));
                listThread.Add(thr);
                thr.Start();
            }
            foreach (Thread t in listThread)
            {
                t.Join();
            }
        }

        
        /// <summary>
        /// Scores the prefix path[0..index] as 1 divided by the workstation count plus the last
        /// station's used time over ct+1. With ct 10, two stations and 4 idle in the last, the
        /// denominator is 2 + 6/11 ≈ 2.545, so the score is about 0.393. When the idle time lies
        /// between 0 and ct, the score lies between 1/(count+1) and 1/count, so fewer stations
        /// score higher.
        /// </summary>
        public double DensityValue(List<int> path, int index)
        {
            List<int> subPath=path.GetRange(0,index+1);
            int countWs = CountWorkStation(subPath);
            float remain=CountRemainTimeOfLastWorkstation(subPath);
            float permuteRemain = countWs + (inputData.cycle_time - remain) / (inputData.cycle_time + 1);
            return 1 / permuteRemain;
        }
        /// <summary>
        /// Edge (path[i-1], path[i]) is weighted by the density of the prefix ending at i. An empty
        /// path makes First throw.
        /// </summary>
        public void UpdatePheromoneForSpecifyPath(List<int> path)
        {
            int prev = path.First();
            for (int i = 1; i < path.Count; i++)
            {
                int cur = path[i];
                pheromonesList.UpdatePheromoneForEdge(prev, cur, DensityValue(path, i));
                prev = cur;
            }
        }
        /// <summary>
        /// Walks the antColonyList field, which holds only the current loop's ants.
        /// </summary>
        public void UpdatePheromone(List<Ant> antColony)
        {
            foreach (Ant ant in antColonyList)
            {
                UpdatePheromoneForSpecifyPath(ant.path);
            }
        }
        public List<Ant> InitAntColony()
        {
            antColonyList = new List<Ant>();
            for (int i = 0; i < antNumber; i++)
            {
                antColonyList.Add(new Ant(inputData,pheromonesList));
            }
            return antColonyList;
        }
        /// <summary>
        /// The strict less-than keeps the first ant with the minimum count. An empty list returns
        /// an empty result. The path is copied, so the result doesn't share the ant's list.
        /// </summary>
        public List<int> FoundResult(List<Ant> antColonyList)
        {
            int minWs = int.MaxValue;
            List<int> result = new List<int>();
            int countWs;
            foreach (Ant ant in antColonyList)
            {
                countWs = CountWorkStation(ant.path);
                if (countWs < minWs)
                {
                    minWs = countWs;
                    result = new List<int>(ant.path);
                }
            }
            return result;
        }
    }
}
