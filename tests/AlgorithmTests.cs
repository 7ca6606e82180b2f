/*
 * Tests the line-balancing algorithms (genetic, dynamic programming, hill climbing, ant colony) on
 * small hand-built models, and tests the station-counting rules directly. Model builds an
 * InputData and derives each task's successors from the other tasks' predecessor lists.
 * AssertSolved subscribes to SolvingProblemSuccessfully and runs Solve. It then flattens the
 * reported stations into a task order, checks that order, and recounts its stations with
 * StationRules, which reaches Algorithm's inherited station methods on a chosen InputData.
 * FirstThenLastRandom replaces the static AntColonyAlgorithm.randomValue so the ants' choices are
 * fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using Xunit;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Tests
{
    // Gives the tests Algorithm's station rules on an InputData of their own.
    class StationRules : Controller.Algorithm.Algorithm
    {
        public StationRules(InputData inputData)
        {
            // Sets the inherited inputData field so that the station methods read this model.
            this.inputData = inputData;
        }

        public int Count(params int[] schedule)
        {
            // The params array becomes a List, because the inherited rule takes the schedule as a
            // list in run order.
            return CountWorkStation(schedule.ToList());
        }

        public List<WorkStation> Parse(params int[] schedule)
        {
            return parseScheduleToWorkStation(schedule.ToList());
        }

        public float Remain(params int[] schedule)
        {
            return CountRemainTimeOfLastWorkstation(schedule.ToList());
        }
    }

    // Draws 0 (the first choice) as many times as it is given, then nearly 1 (the last choice).
    class FirstThenLastRandom : Random
    {
        /// <summary>
        /// Counts down on each draw, so exactly this many calls return 0.
        /// </summary>
        int firstDraws;

        public FirstThenLastRandom(int firstDraws)
        {
            this.firstDraws = firstDraws;
        }

        public override double NextDouble()
        {
            // The decrement is postfix. With 3, the calls see 3, 2 and 1 and return 0, and the
            // fourth call sees 0 and returns 0.999999.
            return firstDraws-- > 0 ? 0 : 0.999999;
        }
    }

    // In the runners' collection: the ants of both draw from the one static AntColonyAlgorithm.randomValue.
    [Collection("LVTNDB")]
    public class AlgorithmTests
    {
        // Cycle time 10; task 4 (25) is longer than the cycle time; machines 1 and 2.
        internal static InputData SmallModel()
        {
            // Each Task gives an id, a time, a name, a machine and its predecessor ids. Task 4
            // waits on 2 and 3; tasks 4 and 5 run on machine 2 and the rest on machine 1.
            return Model(new Task(1, 4, "t1", 1, new List<int>()),
                new Task(2, 5, "t2", 1, new List<int> { 1 }),
                new Task(3, 3, "t3", 1, new List<int> { 1 }),
                new Task(4, 25, "t4", 2, new List<int> { 2, 3 }),
                new Task(5, 6, "t5", 2, new List<int> { 4 }),
                new Task(6, 2, "t6", 1, new List<int> { 5 }));
        }

        /// <summary>
        /// The cycle time is fixed at 10. Each task's post_tasks holds the ids that list it as a
        /// predecessor; in SmallModel, task 1 gets [2, 3]. ToDictionary throws on a repeated id.
        /// </summary>
        static InputData Model(params Task[] tasks)
        {
            foreach (Task task in tasks)
                task.post_tasks = tasks.Where(t => t.pre_tasks.Contains(task.id)).Select(t => t.id).ToList();
            return new InputData { cycle_time = 10, model = 1, listTask = tasks.ToDictionary(t => t.id) };
        }

        static void AssertSolved(InputData input, Controller.Algorithm.Algorithm algorithm)
        {
            // Stays null unless the event is raised during Solve, so the NotNull check below
            // proves it was raised. The handler must be attached before Solve.
            SolvedProblemSuccessfullyArgs solved = null;
            algorithm.SolvingProblemSuccessfully += (sender, e) => solved = (SolvedProblemSuccessfullyArgs)e;
            algorithm.Solve();

            Assert.NotNull(solved);
            // A long task appears on several consecutive stations (task 4 spans three at cycle
            // time 10), so Distinct keeps only the first appearance of each id.
            List<int> order = solved.acceptableSolutionWorkStationList
                .SelectMany(ws => ws.taskList.Select(t => t.id)).Distinct().ToList();
            // The recounted station count must match the number of stations the algorithm
            // reported.
            Assert.Equal(AssertValidOrder(input, order), solved.acceptableSolutionWorkStationList.Count);
        }

        // The order holds every task of the model once, each after its predecessors; gives its workstation count.
        internal static int AssertValidOrder(InputData input, List<int> order)
        {
            // Both sides are sorted, so a missing or repeated task fails here. This also rules out
            // the -1 that IndexOf would give in the next check.
            Assert.Equal(input.listTask.Keys.OrderBy(id => id), order.OrderBy(id => id));
            foreach (Task task in input.listTask.Values)
                Assert.All(task.pre_tasks, pre => Assert.True(order.IndexOf(pre) < order.IndexOf(task.id)));
            return new StationRules(input).Count(order.ToArray());
        }

        [Fact]
        public void GeneticAlgorithmSolvesTheModel()
        {
            InputData input = SmallModel();
            // Population 10, crossover rate 0.7 and mutation rate 0.3, all passed as floats under
            // string keys.
            var dict = new Dictionary<string, float> { { "population", 10 }, { "crossover_rate", 0.7f }, { "mutation_rate", 0.3f } };
            AssertSolved(input, new GeneticAlgorithm(input, new SolveALBPEventGAArgs(dict)));
        }

        [Fact]
        public void DynamicProgramingSolvesTheModel()
        {
            InputData input = SmallModel();
            AssertSolved(input, new DynamicPrograming(input, new SolveALBPEventDPArgs("Dynamic Algorithm")));
        }

        [Fact]
        public void HillClimbingSolvesTheModel()
        {
            InputData input = SmallModel();
            AssertSolved(input, new HillClimbingAlgorithm(input));
            // A single task with no predecessors is the smallest model the hill climber must still
            // solve.
            InputData oneTask = Model(new Task(1, 4, "t1", 1, new List<int>()));
            AssertSolved(oneTask, new HillClimbingAlgorithm(oneTask));
        }

        [Fact]
        public void AStopBeforeTheRunStillEndsItWithTheSolvedEvent()
        {
            InputData input = SmallModel();
            foreach (Controller.Algorithm.Algorithm algorithm in new Controller.Algorithm.Algorithm[] {
                new DynamicPrograming(input, new SolveALBPEventDPArgs("Dynamic Algorithm")), new HillClimbingAlgorithm(input) })
            {
                SolvedProblemSuccessfullyArgs solved = null;
                algorithm.SolvingProblemSuccessfully += (sender, e) => solved = (SolvedProblemSuccessfullyArgs)e;
                // Stopping before Solve must still end the run by raising the solved event.
                algorithm.StopSolving();
                algorithm.Solve();
                Assert.NotNull(solved);
            }
        }

        [Fact]
        public void AntColonySolvesTheModel()
        {
            InputData input = SmallModel();
            // Five ants over three loops.
            var dict = new Dictionary<string, float> { { "ant_number", 5 }, { "loop_number", 3 } };
            AssertSolved(input, new AntColonyAlgorithm(input, new SolveALBPEventACArgs(dict)));
        }

        [Fact]
        public void AntColonyKeepsTheBestPathOfEveryLoop()
        {
            // The first loop's ant takes 1 2 3 (2 stations), the second's 2 3 1 (3 stations).
            InputData input = Model(new Task(1, 5, "t1", 1, new List<int>()), new Task(2, 5, "t2", 1, new List<int>()),
                new Task(3, 5, "t3", 2, new List<int> { 2 }));
            // One ant per loop, so each loop yields exactly one path.
            var dict = new Dictionary<string, float> { { "ant_number", 1 }, { "loop_number", 2 } };
            var algorithm = new AntColonyAlgorithm(input, new SolveALBPEventACArgs(dict));
            // Set after the constructor, so it is the generator Solve draws from. Three draws of 0
            // take the first choices, and later draws take the last.
            AntColonyAlgorithm.randomValue = new FirstThenLastRandom(3);
            SolvedProblemSuccessfullyArgs solved = null;
            algorithm.SolvingProblemSuccessfully += (sender, e) => solved = (SolvedProblemSuccessfullyArgs)e;
            algorithm.Solve();
            // At cycle time 10, the order 1 2 3 puts 5 + 5 on machine 1 and task 3 on machine 2,
            // giving 2 stations. The order 2 3 1 changes machine twice, giving 3. The result must
            // be the first loop's 2.
            Assert.Equal(2, solved.acceptableSolutionWorkStationList.Count);
        }

        [Fact]
        public void StationsOpenOnAChangeOfMachineAndWhenATaskDoesNotFit()
        {
            var rules = new StationRules(SmallModel());
            Assert.Equal(1, rules.Count(2, 3, 6));       // 5 + 3 + 2 fill the 10 exactly
            Assert.Equal(2, rules.Count(1, 2, 3));       // 4 + 5 fit, 3 more does not
            Assert.Equal(2, rules.Count(3, 5));          // 3 + 6 fit, but on two machines
            List<WorkStation> stations = rules.Parse(1, 2, 3);
            // 4 + 5 = 9 fits in one station; adding 3 would give 12, which exceeds 10, so task 3
            // opens the second station.
            Assert.Equal(new[] { 1, 2 }, stations[0].taskList.Select(t => t.id));
            Assert.Equal(new[] { 3 }, stations[1].taskList.Select(t => t.id));
        }

        [Fact]
        public void ALongTaskFillsCeilOfItsTimeOverTheCycleTimeStations()
        {
            var rules = new StationRules(SmallModel());
            Assert.Equal(3, rules.Count(4));             // ceil(25 / 10)
            Assert.Equal(4, rules.Count(4, 5));          // its last station keeps 5 free: too little for 6
            List<WorkStation> stations = rules.Parse(4);
            // Each station holds a copy of task 4 whose time_estimate is its share: two full
            // cycles and the 5 left over.
            Assert.Equal(new[] { 10f, 10f, 5f }, stations.Select(ws => ws.taskList.Single().time_estimate));
            Assert.All(stations, ws => Assert.Equal(2, ws.machineNumber));
            InputData fractional = SmallModel();
            fractional.cycle_time = 12.5f;               // a full station holds the whole cycle time, cents included
            // 25 / 12.5 is exactly 2, so no empty third piece is made.
            Assert.Equal(new[] { 12.5f, 12.5f }, new StationRules(fractional).Parse(4).Select(ws => ws.taskList.Single().time_estimate));
        }

        [Fact]
        public void TheLastStationKeepsWhatItsOwnMachinesRunLeavesFree()
        {
            var rules = new StationRules(SmallModel());
            Assert.Equal(1f, rules.Remain(5, 1, 3, 6));  // 4 + 3 + 2 on machine 1, after task 5 on machine 2
            InputData fractional = SmallModel();
            fractional.cycle_time = 12.5f;               // task 4 (25) fills two stations exactly
            Assert.Equal(0f, new StationRules(fractional).Remain(4));
            InputData shortAfterLong = SmallModel();
            shortAfterLong.listTask[3].machine_number = 2; // 3 fits in the 5 that task 4 leaves free
            // Task 4 leaves 5 free on its last station. Task 3, now on the same machine, takes 3
            // of it, which leaves 2.
            Assert.Equal(2f, new StationRules(shortAfterLong).Remain(4, 3));
        }
    }
}
