/*
 * Runs the batch runners (ACDebug, DPThread, HCObject, GaObject) on models from the shared export
 * and checks what they write: lines of a debug text file or cells of a new Excel sheet. Each
 * written solution string is parsed back into task ids and checked with
 * AlgorithmTests.AssertValidOrder. The count it returns must equal the workstation count the
 * runner wrote beside it.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Tests
{
    [Collection("LVTNDB")]
    public class RunnerTests
    {
        static _Worksheet NewSheet()
        {
            // Opens a fresh workbook through Excel's Application and uses its active sheet.
            return new Application().Workbooks.Add(Type.Missing).ActiveSheet;
        }

        // The workstation count of a solution written as "1 2 3 ", once it holds a valid order of the model's tasks.
        static int CountOfValidSolution(int model, string solution)
        {
            // RemoveEmptyEntries drops the empty piece after the trailing space in "1 2 3 ".
            return AlgorithmTests.AssertValidOrder(ExportedDatabase.Load(model),
                solution.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList());
        }

        [Fact]
        public void ACDebugAppendsThePathAndItsWorkstationCount()
        {
            // The runner appends, so the old file is removed to leave only this run's three lines.
            File.Delete("DebugM202.txt");
            ACDebug.DebugACase(202, 5, 2);

            string[] lines = File.ReadAllLines("DebugM202.txt");
            Assert.Equal("-------- Model 202 Ant 5 Loop 2 ---------", lines[0]);
            Assert.Equal("======WorkstationCount: " + CountOfValidSolution(202, lines[1]), lines[2]);
        }

        [Fact]
        public void DPThreadWritesItsResultRow()
        {
            _Worksheet sheet = NewSheet();
            new DPThread(203, sheet).Solve();

            // DPThread writes to row 2: the count in column 1, the time in column 2 and the
            // solution in column 3.
            Assert.Equal(CountOfValidSolution(203, sheet.Cells[2, 3].Value2), sheet.Cells[2, 1].Value2);
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d\d$", (string)sheet.Cells[2, 2].Value2);
        }

        [Fact]
        public void HCObjectWritesItsResultRow()
        {
            _Worksheet sheet = NewSheet();
            // HCObject writes to the row it is given, here 5: the count in column 2, the time in
            // column 3 and the solution in column 4.
            new HCObject(204, sheet, 5).Solve();

            Assert.Equal(CountOfValidSolution(204, sheet.Cells[5, 4].Value2), sheet.Cells[5, 2].Value2);
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d\d$", (string)sheet.Cells[5, 3].Value2);
        }

        [Fact]
        public void GaObjectWritesARowForEachPopulationAndRates()
        {
            _Worksheet sheet = NewSheet();
            new GaObject(203, sheet).Solve();

            // Rows 2 to 37 give 36 rows, which is 3 populations times 12 rate pairs.
            var rows = Enumerable.Range(2, 36).ToList();
            Assert.Equal(new[] { 10, 20, 30 }.SelectMany(p => Enumerable.Repeat(p, 12)), rows.Select(r => (int)sheet.Cells[r, 1].Value2));
            // Four mutation rates per crossover rate, so the 12 pairs per population span 3
            // crossover rates.
            Assert.Equal(new[] { "pc 0.5 pm 0.3", "pc 0.5 pm 0.5", "pc 0.5 pm 0.7", "pc 0.5 pm 0.9", "pc 0.7 pm 0.3" },
                rows.Take(5).Select(r => (string)sheet.Cells[r, 2].Value2));
            Assert.All(rows, r => Assert.Equal(CountOfValidSolution(203, sheet.Cells[r, 5].Value2), sheet.Cells[r, 3].Value2));
            // Row 38 stays empty, so no row is written beyond the 36.
            Assert.Null(sheet.Cells[38, 1].Value2);
        }
    }
}
