/*
 * Tests the binary export LVTNDB.bin that the shared LVTNDB fixture builds in its working folder.
 * The tests check its model list and the tasks of model 201 in detail. They also load model 2
 * through initData and check the LoadDataSuccessfully event. Finally, they check that
 * SerializeReader returns null for a truncated file and for one written with an event handler
 * attached.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using Xunit;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Tests
{
    /// <summary>
    /// Shares the ExportedDatabase fixture, which makes the working folder current and writes
    /// LVTNDB.bin before any test here runs.
    /// </summary>
    [Collection("LVTNDB")]
    public class ExportTests
    {
        /// <summary>
        /// The 25 model numbers, in ascending order, because the assertions compare them with
        /// sorted sequences.
        /// </summary>
        static readonly int[] Models = { 1, 2, 201, 202, 203, 204, 205, 301, 302, 303, 304, 305, 306,
            701, 702, 703, 704, 705, 706, 1001, 1002, 1003, 1004, 1005, 1006 };

        [Fact]
        public void TheExportHoldsEveryModelWithItsTasksAndTheirSuccessors()
        {
            // An empty folder plus the file name, so the file is read from the current folder that
            // the fixture set.
            InputDataSerialize file = new InputDataSerialize().SerializeReader("", "LVTNDB.bin");
            // Sorted equality also rejects a repeated or extra model.
            Assert.Equal(Models, file.modelList.OrderBy(m => m));
            Assert.Equal(Models, file.inputDataList.Select(d => d.model).OrderBy(m => m));

            InputData model = file.inputDataList.Single(d => d.model == 201);
            Dictionary<int, Task> tasks = model.listTask;
            Assert.Equal(50f, model.cycle_time);
            Assert.Equal(Enumerable.Range(1, 8), tasks.Keys.OrderBy(id => id));
            // Times are listed in task-id order, 1 to 8.
            Assert.Equal(new[] { 36.6f, 23.5f, 25.5f, 10.7f, 28.4f, 37.4f, 92.4f, 18.3f }, tasks.Keys.OrderBy(id => id).Select(id => tasks[id].time_estimate));
            Assert.Equal(new[] { 2, 2, 3, 3, 1, 1, 2, 2 }, tasks.Keys.OrderBy(id => id).Select(id => tasks[id].machine_number));
            Assert.Empty(tasks[1].pre_tasks);
            // Predecessors are compared in their stored order, while the successors below are
            // sorted first, so for them only the set matters.
            Assert.Equal(new[] { 2, 3 }, tasks[4].pre_tasks);
            Assert.Equal(new[] { 3, 4, 5, 6, 7 }, tasks[8].pre_tasks);
            // Tasks 4, 6 and 8 are the ones whose pre_tasks contain 3 (task 8's list above does).
            Assert.Equal(new[] { 4, 6, 8 }, tasks[3].post_tasks.OrderBy(id => id));
            Assert.Equal(new[] { 7, 8 }, tasks[5].post_tasks.OrderBy(id => id));
            Assert.Empty(tasks[8].post_tasks);
        }

        [Fact]
        public void InitDataLoadsTheModelAndRaisesLoadDataSuccessfully()
        {
            InputData input = new InputData();
            LoadDataSuccessfullyEventArgs loaded = null;
            input.LoadDataSuccessfully += (sender, e) => loaded = (LoadDataSuccessfullyEventArgs)e;
            // The handler stores each raised event's args, so loaded holds the latest load.
            input.initData(2);

            Assert.Equal(2, loaded.model);
            Assert.Equal(30f, loaded.cycletime);
            Assert.Equal(Enumerable.Range(1, 6), loaded.tasks.Keys.OrderBy(id => id));
            Assert.Equal(64.5f, loaded.tasks[2].time_estimate);
            Assert.Equal(new[] { 1, 2 }, loaded.tasks[3].pre_tasks);

            input.initData(3);                           // no such model: the load is reported unsuccessful
            // A null here can only come from a second event, because the first load's args had
            // tasks.
            Assert.Null(loaded.tasks);
        }

        /// <summary>
        /// A named static handler, so that the written InputData carries a delegate.
        /// </summary>
        static void Subscriber(object sender, System.EventArgs e)
        {
        }

        [Fact]
        public void SerializeReaderRefusesAFileThatIsNoExport()
        {
            byte[] export = File.ReadAllBytes("LVTNDB.bin");
            // Keeps only the first half of the bytes; the reader must return null rather than
            // throw.
            File.WriteAllBytes("cut.bin", export.Take(export.Length / 2).ToArray());
            Assert.Null(new InputDataSerialize().SerializeReader("", "cut.bin"));

            var subscribed = new InputDataSerialize();       // an event handler is no part of an export
            subscribed.inputDataList.Add(ExportedDatabase.Load(2));
            subscribed.inputDataList[0].LoadDataSuccessfully += Subscriber;
            subscribed.SerializeWriter("", "subscribed.bin");
            // The writer is given the subscribed model, but reading the file back yields null.
            Assert.Null(new InputDataSerialize().SerializeReader("", "subscribed.bin"));
        }
    }
}
