/*
 * Event-argument classes carry data between the controller and the solvers. A base class holds an
 * algorithm name, and each solver-specific subclass sets it in its constructor. The ant-colony and
 * genetic variants also carry a string-to-float parameter map. Other classes carry a model number
 * to load, the loaded task map with its cycle time, and a finished solution's workstation list
 * with the elapsed time.
 */
using System;
using System.Collections.Generic;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Controller
{
    public class SolveALBPEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for the algorithm property; it is null until a subclass constructor or a
        /// caller sets it.
        /// </summary>
        private string algorithmName;

        public string algorithm
        {
            get { return algorithmName; }
            set { algorithmName = value; }
        }
    }

    public class SolveALBPEventACArgs : SolveALBPEventArgs
    {
        public Dictionary<string, float> dict;
        /// <summary>
        /// The dictionary reference is stored as given, so later changes by the caller are visible
        /// through this object.
        /// </summary>
        public SolveALBPEventACArgs(Dictionary<string, float> dict, string algorithmName = "Ant Colony Algorithm")
        {
            this.algorithm = algorithmName;
            this.dict = dict;
        }
    }

    class SolveALBPEventDPArgs : SolveALBPEventArgs
    {
        public SolveALBPEventDPArgs(string algorithmName = "Dynamic Algorithm")
        {
            this.algorithm = algorithmName;
        }
    }

    class LoadDataEventArgs : EventArgs //pair with LoadDataSuccessfully Event Args
    {
        public int model;
        public LoadDataEventArgs(int model)
        {
            this.model = model;
        }
    }

    class LoadDataSuccessfullyEventArgs : EventArgs
    {
        /// <summary>
        /// Tasks keyed by ID, as loaded for the model named in model.
        /// </summary>
        public Dictionary<int, Task> tasks;
        public float cycletime;
        public int model;
        public LoadDataSuccessfullyEventArgs(Dictionary<int, Task> tasks, float cycletime, int model)
        {
            this.tasks = tasks;
            this.cycletime = cycletime;
            this.model = model;
        }
    }


    class SolveALBPEventGAArgs : SolveALBPEventArgs
    {
        public Dictionary<string, float> dict;
        /// <summary>
        /// GeneticAlgorithm reads the keys "population", "crossover_rate" and "mutation_rate" from
        /// this map, so all three must be present before it is constructed.
        /// </summary>
        public SolveALBPEventGAArgs(Dictionary<string, float> dict, string algorithmName = "Genetic Algorithm")
        {
            this.algorithm = algorithmName;
            this.dict = dict;
        }
    }

    class SolvedProblemSuccessfullyArgs : EventArgs
    {
        public List<WorkStation> acceptableSolutionWorkStationList;
        public TimeSpan ts;
        public SolvedProblemSuccessfullyArgs(List<WorkStation> acceptableSolutionWorkStationList, TimeSpan ts)
        {
            this.acceptableSolutionWorkStationList = acceptableSolutionWorkStationList;
            this.ts = ts;
        }
    }
}
