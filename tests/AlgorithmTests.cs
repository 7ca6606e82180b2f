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
            this.inputData = inputData;
        }

        public int Count(params int[] schedule)
        {
            return CountWorkStation(schedule.ToList());
        }

        public List<WorkStation> Parse(params int[] schedule)
        {
            return parseScheduleToWorkStation(schedule.ToList());
        }
    }

    public class AlgorithmTests
    {
        // Cycle time 10; task 4 (25) is longer than the cycle time; machines 1 and 2.
        internal static InputData SmallModel()
        {
            var tasks = new[]
            {
                new Task(1, 4, "t1", 1, new List<int>()),
                new Task(2, 5, "t2", 1, new List<int> { 1 }),
                new Task(3, 3, "t3", 1, new List<int> { 1 }),
                new Task(4, 25, "t4", 2, new List<int> { 2, 3 }),
                new Task(5, 6, "t5", 2, new List<int> { 4 }),
                new Task(6, 2, "t6", 1, new List<int> { 5 }),
            };
            foreach (Task task in tasks)
                task.post_tasks = tasks.Where(t => t.pre_tasks.Contains(task.id)).Select(t => t.id).ToList();
            return new InputData { cycle_time = 10, model = 1, listTask = tasks.ToDictionary(t => t.id) };
        }

        static void AssertSolved(InputData input, Controller.Algorithm.Algorithm algorithm)
        {
            SolvedProblemSuccessfullyArgs solved = null;
            algorithm.SolvingProblemSuccessfully += (sender, e) => solved = (SolvedProblemSuccessfullyArgs)e;
            algorithm.Solve();

            Assert.NotNull(solved);
            List<int> order = solved.acceptableSolutionWorkStationList
                .SelectMany(ws => ws.taskList.Select(t => t.id)).Distinct().ToList();
            Assert.Equal(AssertValidOrder(input, order), solved.acceptableSolutionWorkStationList.Count);
        }

        // The order holds every task of the model once, each after its predecessors; gives its workstation count.
        internal static int AssertValidOrder(InputData input, List<int> order)
        {
            Assert.Equal(input.listTask.Keys.OrderBy(id => id), order.OrderBy(id => id));
            foreach (Task task in input.listTask.Values)
                Assert.All(task.pre_tasks, pre => Assert.True(order.IndexOf(pre) < order.IndexOf(task.id)));
            return new StationRules(input).Count(order.ToArray());
        }

        [Fact]
        public void GeneticAlgorithmSolvesTheModel()
        {
            InputData input = SmallModel();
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
        }

        [Fact]
        public void AntColonySolvesTheModel()
        {
            InputData input = SmallModel();
            var dict = new Dictionary<string, float> { { "ant_number", 5 }, { "loop_number", 3 } };
            AssertSolved(input, new AntColonyAlgorithm(input, new SolveALBPEventACArgs(dict)));
        }

        [Fact]
        public void StationsOpenOnAChangeOfMachineAndWhenATaskDoesNotFit()
        {
            var rules = new StationRules(SmallModel());
            Assert.Equal(1, rules.Count(2, 3, 6));       // 5 + 3 + 2 fill the 10 exactly
            Assert.Equal(2, rules.Count(1, 2, 3));       // 4 + 5 fit, 3 more does not
            Assert.Equal(2, rules.Count(3, 5));          // 3 + 6 fit, but on two machines
            List<WorkStation> stations = rules.Parse(1, 2, 3);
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
            Assert.Equal(new[] { 10f, 10f, 5f }, stations.Select(ws => ws.taskList.Single().time_estimate));
            Assert.All(stations, ws => Assert.Equal(2, ws.machineNumber));
            InputData fractional = SmallModel();
            fractional.cycle_time = 12.5f;               // a full station holds the whole cycle time, cents included
            Assert.Equal(new[] { 12.5f, 12.5f }, new StationRules(fractional).Parse(4).Select(ws => ws.taskList.Single().time_estimate));
        }
    }
}
