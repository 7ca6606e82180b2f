/*
 * Runs the ant colony solver on every combination of model number, ant count and loop count read
 * from a config file. Each run appends a header and its result to a per-model text file, and a
 * message box is shown once all runs are done. ReadConfig has to run before the loops in Main,
 * because it fills the three static arrays those loops iterate.
 */
using System;
using Microsoft.Office.Interop.Excel;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller.Algorithm;
using System.Collections.Generic;
using System.IO;
using System.Windows.Threading;
using System.Windows.Forms;
namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
        class ACDebug
        {
            static int[] models;
            static int[] ants;
            static int[] loops;
            // ki hieu ham = lambda (s) => int.Parse(s) 
            static Converter<string, int> parseModel = (s) => int.Parse(s);
            static Converter<string, int> parseAnt = (s) => int.Parse(s);
            static Converter<string, int> parseLoop = (s) => int.Parse(s);
            /// <summary>
            /// The nested loops cover the full cross product. For example, config lines "1 2", "10"
            /// and "5 20" run (1,10,5), (1,10,20), (2,10,5) and (2,10,20), in that order.
            /// </summary>
            static public void Main()
            {
                ReadConfig();
                foreach (int model in models)
                {
                    foreach (int antNumber in ants)
                    {
                        foreach (int loopNumber in loops)
                        {
                            DebugACase(model, antNumber, loopNumber);
                        }
                    }
                }
                MessageBox.Show("Complete Debug, view the result file!", "ALBP DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            /// <summary>
            /// Expects at least three lines of integers separated by single spaces. A missing line
            /// gives a null string, and Split then throws. A doubled or trailing space yields an
            /// empty item, which int.Parse rejects.
            /// </summary>
            static public void ReadConfig(string fileName = "config.txt")
            {
                TextReader tr = new StreamReader(fileName);
                string s;
                s = tr.ReadLine();
                models = Array.ConvertAll(s.Split(' '), parseModel);
                s = tr.ReadLine();
                ants = Array.ConvertAll(s.Split(' '), parseAnt);
                s = tr.ReadLine();
                loops = Array.ConvertAll(s.Split(' '), parseLoop);
                tr.Close();
            }
            static public void DebugACase(int model,int antNumber,int loopNumber)
            {
                InputData inputData = new InputData();
                inputData.initDataFromFile(model);
                Dictionary<String, float> dict = new Dictionary<String, float>();
                // The counts are stored as float values and cast back to int by the
                // AntColonyAlgorithm constructor.
                dict.Add("ant_number", antNumber);
                dict.Add("loop_number", loopNumber);
                SolveALBPEventACArgs sargs = new SolveALBPEventACArgs(dict, Algorithm.AC_ALGORITHM);
                string outputName=string.Format("DebugM{0}.txt",model);
                // Append mode collects every case for a model in one file. Closing the writer
                // before Solve lets PrintOutResult reopen the file and append the result under
                // this header.
                TextWriter tw = new StreamWriter(outputName, true);
                tw.WriteLine("-------- Model {0} Ant {1} Loop {2} ---------", model,antNumber,loopNumber);
                tw.Close();
                AntColonyAlgorithm antAlgo = new AntColonyAlgorithm(inputData, sargs, outputName);
                antAlgo.Solve();
            }
            
        }
}
