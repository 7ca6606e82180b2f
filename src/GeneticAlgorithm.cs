/*
 * A genetic algorithm searches for an order of the model's tasks that respects the precedence
 * graph and needs few workstations. The constructor reads the population size from the parameter
 * map. Solve builds an initial population of precedence-feasible task sequences, then repeats
 * roulette-wheel selection, threaded crossover through CrossOverObject on the shared population,
 * and fitness-based pruning. It stops when the variance of improving best fitness values falls
 * into a small band, when an iteration cap is reached, or when stopSolvingProblem is set. The
 * fittest chromosome is reported through onSolvingProblemSuccessfully and, when a worksheet is
 * given, written to its row under a lock on the sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    class GeneticAlgorithm : Controller.Algorithm.Algorithm
    {
        private Controller.SolveALBPEventGAArgs sargs;
        private List<List<int>> population;
        private int populationCountRequire; //population_size
        private Random randomValue;
        private Dictionary<int, Task> taskList;
        /// <summary>
        /// Largest workstation count in the current population, refreshed at the start of each
        /// generation; FitnessFunction adds twice this value, so fitness values are comparable only
        /// within one generation.
        /// </summary>
        private int _maxWorkstation = 0;

        // diagram interaction
        private string outputName;
        private Microsoft.Office.Interop.Excel._Worksheet oSheet = null;
        private int oSheetRowIndex = 0;
        // end diagram interaction
        public GeneticAlgorithm(InputData inputData, Controller.SolveALBPEventGAArgs sargs, 
            String outputName = "output.txt", Microsoft.Office.Interop.Excel._Worksheet oSheet = null, int oSheetRowIndex = 0)
        {
            base.inputData = inputData;
            this.sargs = sargs;
            this.population = new List<List<int>>();
            // The float value is truncated to an int, so 20f gives 20.
            this.populationCountRequire = (int)sargs.dict["population"];

            // using inner random function for each algorithm
            // used by generation population
            this.randomValue = new Random();

            this.taskList = inputData.listTask;


            this.outputName = outputName;
            this.oSheet = oSheet;
            this.oSheetRowIndex = oSheetRowIndex;
        }

        public override void Solve()
        {
            // Time elapsed when Genetic Algorithm is executing
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            InitPopulation();

            double mutation_rate = sargs.dict["mutation_rate"];
            // Rates above 0.5 are mirrored around 0.5: 0.7 becomes about 0.3 and 0.9 about 0.1,
            // while 0.3 and 0.5 are kept. The sheet label still shows the unmirrored rate.
            mutation_rate = mutation_rate > 0.5 ? 1 - mutation_rate : mutation_rate;
            // The iteration cap grows with task count and shrinks with population size: 30 tasks
            // give ceil(90 / log10 10) = 90 at population 10, and ceil(90 / 1.301) = 70 at
            // population 20.
            int maxIteration = (int)Math.Ceiling((this.inputData.listTask.Count * 3) / Math.Log10(this.populationCountRequire));
            // maxPopulation holds the best fitness seen so far; sum and sumSqrt gather only the
            // generation bests that raised it; valueEst is the upper edge of the variance band
            // that ends the loop.
            double maxPopulation = 0, sum = 0, sumSqrt = 0, valueEst = Math.Pow(10, -7);
            double variance = double.MaxValue;
            int countIterator = 0, countPop = 0;

            // The loop ends when |variance| lies in (1e-10, 1e-7], when countIterator reaches
            // maxIteration, or when stopSolvingProblem is set. A variance of exactly 0, as after a
            // single improvement, does not end it.
            do
            {
                this._maxWorkstation = this.maxWorkstation(this.population);
                countIterator++;
                List<int> selectIndex = new List<int>();
                // One roulette pick is made per chromosome, with replacement, so a fit
                // chromosome's index can appear in several positions.
                for (int i = 0; i < this.population.Count; i++)
                {
                    selectIndex.Add(RouletteWheel(this.population));
                }

                // Marks positions of selectIndex that have already been used in a pair.
                bool[] check = new bool[selectIndex.Count];
                for (int i = 0; i < check.Count(); i++)
                {
                    check[i] = false;
                }
                int numberCrossover = 0;

                //crossover
                List<Thread> listThreadCrossOver = new List<Thread>();
                // Forms selectIndex.Count / 2 disjoint pairs, for example five pairs from 10
                // picks. The outer loop redraws until it hits an unmarked position, and at least
                // two unmarked positions remain whenever a new pair is started.
                while (numberCrossover < (selectIndex.Count / 2))
                {
                    int randomInd1 = randomValue.Next(selectIndex.Count);
                    if (!check[randomInd1])
                    {
                        numberCrossover++;
                        check[randomInd1] = true;
                        int randomInd2;
                        do
                        {
                            randomInd2 = randomValue.Next(selectIndex.Count);
                        } while (randomInd2 == randomInd1 || check[randomInd2]);
                        check[randomInd2] = true;

                        // Each pair is crossed with probability crossover_rate; a pair that is
                        // skipped still counts toward the pair total.
                        if (randomValue.NextDouble() < sargs.dict["crossover_rate"])
                        {
                            // Each CrossOverObject gets the shared population list and two
                            // chromosome indices, and these threads run at the same time over that
                            // list.
                            var crossoverObject = new CrossOverObject(this.population, this.inputData.listTask, (float)mutation_rate, selectIndex[randomInd1], selectIndex[randomInd2]);
                            var thCrossoverObject = new Thread(crossoverObject.CrossOver);
                            listThreadCrossOver.Add(thCrossoverObject);
                            thCrossoverObject.Start();
                        }
                    }
                }

                // All crossover threads are joined before fitness is read, so the evaluation below
                // sees their final effect on the population.
                foreach(Thread th in listThreadCrossOver)
                {
                    th.Join();
                }

                //selection
                double fitnessMax = 0;
                foreach (List<int> chromosome in this.population)
                {
                    double temp = FitnessFunction(chromosome);
                    if (fitnessMax < temp)
                    {
                        fitnessMax = temp;
                    }
                }

                // Only a best that beats every earlier best is added to the statistics, so
                // countPop counts improvements, not generations.
                if (fitnessMax > maxPopulation)
                {
                    maxPopulation = fitnessMax;
                    sum += fitnessMax;
                    sumSqrt += Math.Pow(fitnessMax, 2);
                    countPop++;
                }

                // Population variance of the improving bests, computed as the mean of squares
                // minus the square of the mean. For bests 2 and 4 this gives 20/2 − 3² = 1.
                variance = sumSqrt / countPop - Math.Pow(sum / countPop, 2);

                // Pruning runs only when the population exceeds three times the required size.
                // With 10 required, it starts above 30 and removes the weakest chromosomes until 7
                // remain.
                if ((double)this.population.Count / this.populationCountRequire > 3)
                {
                    double meanFitness = sum / countPop;
                    List<double> fitness = new List<double>();//init fitness of each chromosomes
                    foreach (List<int> chromosome in this.population)
                    {
                        fitness.Add(FitnessFunction(chromosome));
                    }

                    while (this.population.Count > (0.7) * populationCountRequire)
                    {
                        // fitness stays index-aligned with population, so removing the same index
                        // from both drops the lowest-fitness chromosome; on ties the first one is
                        // dropped.
                        int indexMax = fitness.IndexOf(fitness.Min());
                        fitness.RemoveAt(indexMax);
                        this.population.RemoveAt(indexMax);
                    }
                }
            } while (!(Math.Abs(variance) <= valueEst && Math.Abs(variance) > Math.Pow(10, -10)) && countIterator < maxIteration && !this.stopSolvingProblem);

            //after stop criterion, find the acceptable solution
            List<int> suitableChromosome = FoundAcceptableSolution();
            stopWatch.Stop();

            //solved problem successfully
            TimeSpan ts = stopWatch.Elapsed;
            // The result is reported before the sheet writes, so listeners receive it even when
            // the Excel calls fail.
            this.onSolvingProblemSuccessfully(suitableChromosome, ts);


            // Get final Solution
            StringBuilder finalSolution = new StringBuilder("");
            // Builds a space-separated list of task IDs for column E.
            foreach (int ID in suitableChromosome)
            {
                finalSolution.Append(ID + " ");
            }

            if (oSheet != null)
            {
                try
                {
                    lock (oSheet)
                    {
                        // Writes a label such as "pc 0.7 pm 0.3", using the rates from the
                        // parameter map.
                        oSheet.Cells[oSheetRowIndex, 2] = String.Format("pc {0:0.0} pm {1:0.0}", sargs.dict["crossover_rate"], sargs.dict["mutation_rate"]);
                        // Random pauses of up to a second sit between cell writes while the lock
                        // is held, so other runs wait for the whole row.
                        Thread.Sleep(new Random().Next(1000));
                        oSheet.Cells[oSheetRowIndex, 3] = this.CountWorkStation(suitableChromosome);
                        Thread.Sleep(new Random().Next(1000));
                        // ts.Milliseconds / 10 gives hundredths, so 1 min 5.437 s prints as
                        // 00:01:05.43.
                        oSheet.Cells[oSheetRowIndex, 4] = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        Thread.Sleep(new Random().Next(1000));
                        oSheet.Cells[oSheetRowIndex, 5] = finalSolution.ToString();
                    }
                }
                catch (System.Exception)
                {
                    // If any write throws, all four cells are rewritten once without pauses; a
                    // second failure propagates out of Solve.
                    lock (oSheet)
                    {
                        oSheet.Cells[oSheetRowIndex, 2] = String.Format("pc {0:0.0} pm {1:0.0}", sargs.dict["crossover_rate"], sargs.dict["mutation_rate"]);
                        oSheet.Cells[oSheetRowIndex, 3] = this.CountWorkStation(suitableChromosome);
                        oSheet.Cells[oSheetRowIndex, 4] = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        oSheet.Cells[oSheetRowIndex, 5] = finalSolution.ToString();
                    }
                }
            }
        }

        private void InitPopulation()
        {
            //init population
            List<int> branchTaskSet = new List<int>();
            foreach (KeyValuePair<int, Task> task in inputData.listTask)
            {
                // Every task without predecessors becomes a one-task chromosome, and these IDs
                // form the first branch set.
                if (task.Value.pre_tasks.Count == 0)
                {
                    branchTaskSet.Add(task.Key);
                    var tempSchedule = new List<int>();
                    tempSchedule.Add(task.Key);
                    population.Add(tempSchedule);
                }
            }

            //generate list of schedule (chromosome)
            if (branchTaskSet.Count > 0) GeneratePopulation(branchTaskSet);
        }

        // generate schedule
        private void GeneratePopulation(List<int> branchTaskSet)
        {
            // Each round adds one task, so numberTask − 1 rounds can extend the single-task seeds
            // to full length.
            int numberTask = inputData.listTask.Count;

            // Each round replaces every chromosome with copies extended by one task. A chromosome
            // that cannot be extended, or whose children are cut by the size limit, leaves the
            // population.
            for (int i = 1; i < numberTask; i++)
            {
                List<int> nextBranchTaskSet; // the new branchTaskset for the next iteration

                //create a copy of temp schedule
                List<List<int>> temp = new List<List<int>>(population);
                // clear the pregenerating list
                population.Clear();

                nextBranchTaskSet = new List<int>();
                // add all new task to the end of the temp list
                foreach (List<int> tempSchedule in temp)
                {
                    // The last task's successors are the candidates considered in addition to the
                    // branch set.
                    int lastTaskInTempSchedule = tempSchedule[tempSchedule.Count - 1];
                    Task lastTask = taskList[lastTaskInTempSchedule];

                    // scan a list of branches
                    foreach (int branch in branchTaskSet)
                    {
                        // if the branch has not been added to the temp list and the temp list can execute the branch 
                        if (!tempSchedule.Contains(branch) && CanExecuteTask(branch, tempSchedule))
                        {
                            // For example, with 10 parents, 3 children already added and the
                            // parent at position 4, this gives 10 + 3 − 4 = 9. The child is added
                            // only while the result stays at or below the required size.
                            int currentIndex = temp.Count + population.Count - temp.IndexOf(tempSchedule);
                            if (currentIndex <= populationCountRequire) // when schedule count > population return
                            {
                                addTempScheduleWithNewTaskToPopulation(tempSchedule, branch);
                            }
                            // The task still enters the next branch set when its child was dropped
                            // by the size limit, so later rounds can use it.
                            if (!nextBranchTaskSet.Contains(branch))
                            {
                                nextBranchTaskSet.Add(branch);
                            }
                        }
                    }

                    // scan the list of post tasks of branch, find the next possible task of branch
                    // the next possible task in the branches will be added to branchList of next generation,
                    // to get the next possible tasks of one task in next loop
                    foreach (int nextTaskID in lastTask.post_tasks)
                    {
                        // Successors already in the branch set are skipped here because the branch
                        // loop above has already offered them.
                        if (CanExecuteTask(nextTaskID, tempSchedule) && !branchTaskSet.Contains(nextTaskID))
                        {  
                            int currentIndex = temp.Count + population.Count - temp.IndexOf(tempSchedule);
                            if (currentIndex <= populationCountRequire) // when schedule count > population return
                            {
                                addTempScheduleWithNewTaskToPopulation(tempSchedule, nextTaskID);
                            }
                            if (!nextBranchTaskSet.Contains(nextTaskID))
                            {
                                nextBranchTaskSet.Add(nextTaskID);
                            }
                        }
                    }
                }

                branchTaskSet = nextBranchTaskSet;
            }
        }

        public void addTempScheduleWithNewTaskToPopulation(List<int> tempSchedule, int task)
        {
            // The parent is copied before appending, so it stays unchanged and can yield several
            // children.
            List<int> newSchedule = new List<int>(tempSchedule);
            newSchedule.Add(task);
            population.Add(newSchedule);
        }

        // is the current schedule contains all pre tasks for the task or not
        // to check a possible branch task in schedule
        private Boolean CanExecuteTask(int task, List<int> schedule)
        {
            // Returns true when every predecessor is already in the schedule, so a task without
            // predecessors always passes; whether the task itself is already present is not
            // checked here.
            foreach (int pretask in inputData.listTask[task].pre_tasks)
            {
                if (!schedule.Contains(pretask)) return false;
            }
            return true;
        }

        // choose chromosomes for crossover op
        public int RouletteWheel(List<List<int>> population)
        {
            //caculate fitness of each chromosome and sum total
            double[] fitness = new double[population.Count];
            double f = 0;
            for (int i = 0; i < fitness.Count(); i++)
            {
                fitness[i] = FitnessFunction(population[i]);
                f += fitness[i];
            }

            //random p in [0,f]
            double p = randomValue.NextDouble() * f;

            // Walks cumulative fitness until it passes p. With fitness 1 and 3 and p = 2.5, v goes
            // 1 then 4, so index 1 is returned; if no sum passes p, the last index is returned.
            double v = 0;
            int index = 0;
            for (int i = 0; i < fitness.Count(); i++)
            {
                v += fitness[i];
                index = i;
                if (p < v)
                {
                    break;
                }
            }
            return index;
        }

        public double FitnessFunction(List<int> schedule)
        {
            // Each task's depth is weighted by 1/n and log10(150/position), then divided by n·ln
            // 150. For one task of depth 1 this is log10 150 / ln 150 ≈ 0.434. Positions past 150
            // contribute negatively.
            double sum = 0;              
            double div = (double)1/schedule.Count;
            double c = 150; // c is demo value
            for (int i = 0; i < schedule.Count; i++)
            {             
                sum += rd(schedule[i]) * div *  Math.Log10(c / (i+1));
            }
            
            sum /= (schedule.Count) * Math.Log(c);
            // Adding 2·_maxWorkstation minus this schedule's workstation count makes the
            // workstation count dominate the score, with fewer workstations scoring higher.
            sum += (2 * _maxWorkstation) - (this.CountWorkStation(schedule));
            return sum;
        }

        /// <summary>
        /// this method used to calculate the depth of one task in the precedence graph
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public double rd(int taskID)
        {
            // Depth is 1 for a task without predecessors and otherwise 1 plus the deepest
            // predecessor, so a chain 1→2→3 gives rd(3) = 3. Shared predecessors are recomputed on
            // every path.
            if (taskList[taskID].pre_tasks.Count == 0) return 1;
            else
            {
                List<double> temp = new List<double>();
                foreach (int id in taskList[taskID].pre_tasks)
                {
                    temp.Add(rd(id) + 1);
                }
                return temp.Max();
            }
        }

        // choose and return a suitable chromosome in the population
        public List<int> FoundAcceptableSolution()
        {
            // Returns the first chromosome with the highest fitness; the result stays null if no
            // fitness is above 0.
            List<int> maxSchedule = null;
            double maxFit = 0;
            foreach (List<int> schedule in this.population)
            {
                double fitValue = FitnessFunction(schedule);
                if (fitValue > maxFit)
                {
                    maxFit = fitValue;
                    maxSchedule = schedule;
                }
            }
            return maxSchedule;
        }

        public int maxWorkstation(List<List<int>> population)
        {
            // Returns 0 for an empty population.
            int max = 0;
            foreach (List<int> schedule in population)
            {
                int CPS = CountWorkStation(schedule);
                if (CPS > max) max = CPS;
            }
            return max;
        }
    }
}
