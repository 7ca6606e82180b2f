/*
 * Orders assembly-line tasks so that precedence holds and the number of workstations stays low, by
 * recursing over sets of tasks still to be placed and memoising the results. The recursion starts
 * from the full task set and works backward, trying each task whose successors are all already
 * placed as the last task of the current set. On return, each schedule for the smaller set has the
 * chosen task appended and is merged into the entry for the larger set, where cutOffBranch prunes
 * it. Successor queries share setOfPostTasks, which is rebuilt from the listTemp snapshot each
 * time, so DefineSetOfPostTasks must run before the recursion. Solve does that, then takes the
 * fewest-station schedule stored for the full set, optionally writes it to an Excel sheet and
 * raises the completion event.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

using assembly_line_balance_demo_ga_dp_obrato_2013.Controller;
using assembly_line_balance_demo_ga_dp_obrato_2013.Controller.Algorithm;

using System.Linq;
using System.Windows;
using System.Threading;
using System.Diagnostics;


namespace assembly_line_balance_demo_ga_dp_obrato_2013 {
    /// <summary>
    /// Dynamic-programming solver over task sets: each set of unplaced tasks is keyed by its sorted
    /// ids, and its surviving candidate orderings are memoised in scheduleListDictionary.
    /// </summary>
    class DynamicPrograming : Algorithm {
        /// <summary>
        /// A subproblem of this size is treated as the root call.
        /// </summary>
        private int numberOfTasks = 0;
        /// <summary>
        /// Memo table: the key is the sorted, "|"-joined ids of a task set, and the value holds the
        /// orderings of exactly that set that survived pruning; the full set's entry is the final
        /// answer.
        /// </summary>
        public Dictionary<string, List<List<int>>> scheduleListDictionary;
        /// <summary>
        /// DefineSetOfPostTasks fills it with each Task's own post_tasks lists; UpdateDictionary
        /// replaces it with a trimmed copy of listTemp before any removal, so those original lists
        /// are not edited.
        /// </summary>
        public Dictionary<int, List<int>> setOfPostTasks;
        /// <summary>
        /// Deep copy of the successor lists that every UpdateDictionary rebuild starts from; it is
        /// never trimmed.
        /// </summary>
        public Dictionary<int, List<int>> listTemp;
        private SolveALBPEventDPArgs sargs;
        /// <summary>
        /// When non-null, Solve writes the station count, elapsed time and schedule into row
        /// oSheetRowIndex, columns 1 to 3.
        /// </summary>
        private _Worksheet oSheet;
        private int oSheetRowIndex;
        /// <summary>
        /// Key of the full task set, set by DefineSetOfPostTasks and looked up by Solve after the
        /// recursion.
        /// </summary>
        public string finalKeyTasks;
        /// <summary>
        /// Every task id in the input dictionary's enumeration order; it is also the root
        /// subproblem and the set that GenerateSubProblem and expextList subtract from.
        /// </summary>
        public List<int> listTask;

        private string outputName;

        public DynamicPrograming(InputData inputData,
                                SolveALBPEventDPArgs sargs,
                                string outputName = "output.txt",
                                _Worksheet oSheet = null, int oSheetRowIndex = 0) {
            this.inputData = inputData;
            this.sargs = sargs;
            numberOfTasks = inputData.listTask.Count;
            setOfPostTasks = new Dictionary<int, List<int>>();
            scheduleListDictionary = new Dictionary<string, List<List<int>>>();
            listTemp = new Dictionary<int, List<int>>();
            finalKeyTasks = "";
            listTask = new List<int>();
            this.outputName = outputName;
            this.oSheet = oSheet;
            this.oSheetRowIndex = oSheetRowIndex;
        }

        /// <summary>
        /// Times successor setup plus the recursion, then picks the result; if the stop flag cut
        /// the search short, whatever the full-set entry holds at that point is used.
        /// </summary>
        public override void Solve() {
            Stopwatch stopwatch = new Stopwatch();
            try {
                stopwatch.Start();
                DefineSetOfPostTasks();
                RecursionSolveProblem(0, listTask);
                stopwatch.Stop();
            } catch (OutOfMemoryException e) {
                Console.Write("Out Memory \n");
            }
            //stopped or out of memory before any complete schedule: the result is an empty one
            if (!scheduleListDictionary.ContainsKey(finalKeyTasks))
                scheduleListDictionary.Add(finalKeyTasks, new List<List<int>> { new List<int>() });
            // Scans for the fewest stations; the strict < means the earliest schedule wins a tie.
            int bestWorkStation = CountWorkStation(scheduleListDictionary[finalKeyTasks].ElementAt(0));
            List<int> mySchedule = scheduleListDictionary[finalKeyTasks].ElementAt(0);
            foreach (List<int> schedule in scheduleListDictionary[finalKeyTasks]) {
                int currWorkStation = CountWorkStation(schedule);
                if (currWorkStation < bestWorkStation) {
                    bestWorkStation = currWorkStation;
                    mySchedule = schedule;
                }
            }
            Console.Write("Number of workstation: " + bestWorkStation+"\n");

            TimeSpan times = stopwatch.Elapsed;
            string tasks = "";
            // Joins ids with a trailing space, e.g. [2,1,3] gives "2 1 3 ".
            foreach (int task in mySchedule) {
                tasks += string.Format("{0} ", task);
            }

            //for Excel
            if (oSheet != null) {
                // Waits a random 0 to 999 ms before writing the cells.
                Thread.Sleep(new Random().Next(1000));
                oSheet.Cells[oSheetRowIndex, 1] = CountWorkStation(mySchedule);
                // Hundredths come from Milliseconds/10 truncated, e.g. 1 min 5.237 s gives
                // "00:01:05.23".
                oSheet.Cells[oSheetRowIndex, 2] = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", times.Hours, times.Minutes, times.Seconds, times.Milliseconds / 10);
                oSheet.Cells[oSheetRowIndex, 3] = tasks;
            }

            //Launch event complete
            onSolvingProblemSuccessfully(mySchedule, times);
        }

        /// <summary>
        /// định nghĩa S(i)
        /// </summary>
        public void DefineSetOfPostTasks() {
            // Must run exactly once: a second run calls Dictionary.Add with keys already present
            // and throws.
            foreach (KeyValuePair<int, Task> element in inputData.listTask) {
                // Stores the Task's list reference, not a copy.
                setOfPostTasks.Add(element.Key, element.Value.post_tasks);
                listTask.Add(element.Key);
            }
            finalKeyTasks = getSubProblemKeyFromTask(listTask);
            copyDictionary(listTemp, setOfPostTasks);
        }
        /// <summary>
        /// Chọn công việc không có công việc sau khi bỏ đi inputTasks
        /// </summary>
        /// <param name="inputTasks">công việc cần chọn</param>
        /// <returns>công việc thảo mãn yêu cầu</returns>
        private List<int> GetTaskHasNoSuccessor(List<int> inputTasks) {
            // Returns tasks whose successors all lie in inputTasks. Example: edges 1→2, 1→3, 2→4,
            // 3→4 with inputTasks [4] leave 2 and 3 with empty lists, so the result is [2,3].
            List<int> output = new List<int>();
            if (inputTasks.Count == 0) {
                foreach (KeyValuePair<int, List<int>> pair in setOfPostTasks) {
                    if (pair.Value.Count == 0)
                        output.Add(pair.Key);
                }
            } else {
                // The rebuild also drops the inputTasks entries themselves, so only tasks outside
                // inputTasks can be returned.
                UpdateDictionary(inputTasks);         
                foreach (KeyValuePair<int, List<int>> pair in setOfPostTasks) {
                    if (pair.Value.Count == 0)
                        output.Add(pair.Key);
                }
            }

            return output;
        }

        private void UpdateDictionary(List<int> inputTask) {
            // A fresh dictionary plus copied lists keeps the removals below away from listTemp.
            setOfPostTasks = new Dictionary<int, List<int>>();
            copyDictionary(setOfPostTasks, listTemp);
            for (int i = 0; i < inputTask.Count; i++) {
                int inputKey = inputTask.ElementAt(i);
                // ToList snapshots the pairs first, because removing from a Dictionary while
                // enumerating it throws InvalidOperationException.
                setOfPostTasks.ToList().Where(pair => pair.Key == inputKey).ToList()
                   .ForEach(pair => setOfPostTasks.Remove(pair.Key));
            }
            for (int i = 0; i < inputTask.Count; i++) {                     
                int inputKey = inputTask.ElementAt(i);
                foreach (KeyValuePair<int, List<int>> element in setOfPostTasks) {
                    // Once every successor of an entry is in inputTask, its list becomes empty,
                    // which marks it as free to go last.
                    element.Value.RemoveAll(p => p == inputKey);
                }
            }
        }

        /// <summary>
        /// Tạo ra tập công việc còn lại
        /// </summary>
        /// <param name="listPostTasks">
        /// tập công việc sau
        /// </param>
        /// <returns>
        /// tập công việc còn lại
        /// </returns>
        private List<int> GenerateSubProblem(List<int> listPostTasks) {
            // Keeps listTask order, e.g. listTask [1,2,3,4] minus [3,4] gives [1,2].
            List<int> output = new List<int>();
            for (int i = 0; i < listTask.Count; i++) {
                if (!listPostTasks.Contains(listTask.ElementAt(i)))
                    output.Add(listTask.ElementAt(i));
            }
            return output;
        }

        /// <summary>
        /// Hàm dùng để copy các công việc được thỏa mãn từ 
        /// thành phần khác của Dictionary
        /// </summary>
        /// <param name="listSchedules">Chiến lược hiện tại</param>
        /// <param name="currSchedule">Chiến lược được copy</param>
        private void copyFeasibleTask(
            Dictionary<List<int>, List<int>> listSchedules,
            Dictionary<List<int>, List<int>> currSchedule) {
            // Both lists are copied. Keys are fresh list objects, and a Dictionary keyed by
            // List<int> compares keys by reference, so Add never collides even for equal contents.
            foreach (KeyValuePair<List<int>, List<int>> pair in currSchedule) {
                List<int> sourceKeyList = new List<int>();
                List<int> sourceValueList = new List<int>();
                copyList(sourceKeyList, pair.Key);
                copyList(sourceValueList, pair.Value);
                listSchedules.Add(sourceKeyList, sourceValueList);
            }
        }

        /// <summary>
        /// Appends to destList without clearing it first.
        /// </summary>
        private void copyList(List<int> destList, List<int> sourceList) {
            foreach (int element in sourceList)
                destList.Add(element);
        }

        /// <summary>
        /// Deep-copies each list; Add throws ArgumentException if destDic already has a key.
        /// </summary>
        private void copyDictionary(Dictionary<int,List<int>> destDic, Dictionary<int, List<int>> sourceDic) {
            foreach(KeyValuePair<int,List<int>> pair in sourceDic){
                List<int> pairList = new List<int>();
                copyList(pairList, pair.Value);
                destDic.Add(pair.Key, pairList);
            }

        }

        /// <summary>
        /// Compares by position only: listB needs at least listA.Count items or ElementAt throws,
        /// extra items in listB are ignored, and an empty listA yields true.
        /// </summary>
        private bool checkListEqual(List<int>listA, List<int> listB) {
            int countEquel = 0;          
            for (int i = 0; i < listA.Count;i++) {
                if(listA.ElementAt(i)==listB.ElementAt(i))
                    countEquel++;
            }

            return countEquel==listA.Count;
        }

        /// <summary>
        /// Yields the tasks outside the subproblem, i.e. those already placed after it; the
        /// listTask parameter hides the field.
        /// </summary>
        private List<int> expextList(List<int> keySubProlem, List<int> listTask) {
            List<int> d = new List<int>();

            foreach (int a in listTask)
                if (!keySubProlem.Contains(a))
                    d.Add(a);

            return d;
        }
        /// <summary>
        /// Sinh key cho input task 
        /// </summary>
        /// <param name="listTemp"> input task</param>
        /// <returns> key tương ứng </returns>
        private string getSubProblemKeyFromTask(List<int> listTemp) {
            // Sorting a copy makes the key independent of order and leaves the caller's list
            // unchanged: [3,1,2] and [2,3,1] both give "1|2|3", and an empty list gives "".
            List<int> listTask = new List<int>();
            copyList(listTask, listTemp);
            string keySubProblem = "";
            listTask.Sort();
            for (int i = 0; i < listTask.Count; i++)
                if (i == 0)
                    keySubProblem += listTask.ElementAt(i);
                else
                    keySubProblem += "|" + listTask.ElementAt(i);
            return keySubProblem;
        }
        /// <summary>
        /// Hàm chính thuật toán đệ quy
        /// </summary>
        /// <param name="listTaskSelected">công việc được chọn</param>
        /// <param name="keySubProlem">Tập công việc hiệ tại</param>
        private void RecursionSolveProblem(int listTaskSelected, List<int> keySubProlem) {
            // keySubProlem is the set still unplaced and listTaskSelected is the task placed right
            // after it. The call builds schedules for the set, then files them, each extended by
            // listTaskSelected, under the key of the set plus that task.
            if (stopSolvingProblem)
                return;
            // The root test comes before the pair test, so with exactly two tasks the root branch
            // runs; listTaskSelected is ignored here.
            if (keySubProlem.Count == numberOfTasks) {
                // With an empty argument, setOfPostTasks is read as DefineSetOfPostTasks loaded
                // it, giving the tasks with no successors at all, each a possible last task.
                List<int> nextTasks = GetTaskHasNoSuccessor(new List<int>());
                foreach (int taskNoSuccessor in nextTasks) {
                    List<int> listPostTasks = new List<int>();
                    listPostTasks.Add(taskNoSuccessor);
                    RecursionSolveProblem(taskNoSuccessor, GenerateSubProblem(listPostTasks));
                    if (stopSolvingProblem) {
                        break;
                    }
                }
            } else if (keySubProlem.Count == 2) {
                // Base case for a pair of unplaced tasks, memoised like larger sets.
                string myKey = getSubProblemKeyFromTask(keySubProlem);
                if (!scheduleListDictionary.ContainsKey(myKey)) {
                    List<int> remainingTasks = expextList(keySubProlem, listTask);
                    // Returns the members of the pair whose successors are all placed already,
                    // i.e. those allowed to come last in the pair.
                    List<int> noSuccessorList = GetTaskHasNoSuccessor(remainingTasks);
                    // If both are free, the pair is stored in the order received.
                    if (noSuccessorList.Count == 2) {
                        List<List<int>> listSchedule2 = new List<List<int>>();
                        listSchedule2.Add(keySubProlem);
                        scheduleListDictionary.Add(myKey, listSchedule2);
                    } else {
                        // The single free task goes last. For example, if 5 precedes 7, then [7,5]
                        // or [5,7] both store [5,7].
                        List<int> schedule = new List<int>();
                        foreach (int k in keySubProlem) {
                            if (k != noSuccessorList.ElementAt(0))
                                schedule.Add(k);
                        }
                        schedule.Add(noSuccessorList.ElementAt(0));
                        List<List<int>> listSchedule2 = new List<List<int>>();
                        listSchedule2.Add(schedule);
                        scheduleListDictionary.Add(myKey, listSchedule2);
                    }
                }
                // The three-task candidate is the pair in the order received plus the selected
                // task, filed under the three-task set's key.
                List<int> listTemp = new List<int>();
                copyList(listTemp, keySubProlem);
                listTemp.Add(listTaskSelected);
                myKey = getSubProblemKeyFromTask(listTemp);
                List<List<int>> listSchedules = new List<List<int>>();
                listSchedules.Add(listTemp);        
                cutOffBranch(myKey,listSchedules);
            }
            else{
                string myKey = getSubProblemKeyFromTask(keySubProlem);
                // A memo hit skips the whole subtree; this reuse is the saving over enumerating
                // every ordering.
                if (!scheduleListDictionary.ContainsKey(myKey)) {
                    List<int> remainingTasks = expextList(keySubProlem, listTask);
                    List<int> noSuccessorList = GetTaskHasNoSuccessor(remainingTasks);
                    // Each free task is tried as the set's last task. The child call files its
                    // schedules under this set's key, so the entry exists after the loop unless
                    // the stop flag cut it short.
                    foreach (int taskNoSuccessor in noSuccessorList) {
                        List<int> listPostTasks = new List<int>();
                        copyList(listPostTasks, remainingTasks);
                        listPostTasks.Add(taskNoSuccessor);
                        RecursionSolveProblem(taskNoSuccessor, GenerateSubProblem(listPostTasks));
                        if (stopSolvingProblem) {
                            break;
                        }
                    }
                }
                // Needed because a stop can leave myKey absent, and indexing it would throw
                // KeyNotFoundException.
                if (stopSolvingProblem)
                    return;
                List<List<int>> listSchedules = new List<List<int>>();
                // Extends copies, so the stored schedules of the smaller set stay unchanged for
                // later memo hits.
                foreach (List<int> eachSchedule in scheduleListDictionary[myKey]) {
                    List<int> schedule = new List<int>();
                    copyList(schedule, eachSchedule);
                    schedule.Add(listTaskSelected);
                    listSchedules.Add(schedule);
                }
                List<int> listTemp = new List<int>();
                copyList(listTemp, keySubProlem);
                listTemp.Add(listTaskSelected);
                myKey = getSubProblemKeyFromTask(listTemp);
                cutOffBranch(myKey, listSchedules);  
            }
        }

        /// <summary>
        /// Merges the new schedules into the key's entry, drops those two or more stations worse
        /// than the best, then keeps one schedule per last-task station.
        /// </summary>
        private void cutOffBranch(string myKey, List<List<int>> keySubProlem) {                 
            List<List<int>> currScheduleList = new List<List<int>>();
            if (!scheduleListDictionary.ContainsKey(myKey)) {
                // For a new key, the passed list object itself becomes the stored entry and is not
                // deduplicated.
                scheduleListDictionary.Add(myKey, keySubProlem);
                currScheduleList = scheduleListDictionary[myKey];
            } else {
                currScheduleList = scheduleListDictionary[myKey];
                foreach (List<int> myTask in keySubProlem) {
                    // SequenceEqual compares contents, so the same ordering arriving from another
                    // branch is not added twice.
                    if (!currScheduleList.Any(p => p.SequenceEqual(myTask)))
                        currScheduleList.Add(myTask);
                }

            }
            int bestWorkStation = CountWorkStation(currScheduleList.ElementAt(0));
            List<int> mySchedule = currScheduleList.ElementAt(0);
            List<List<int>> listRemovedSchedule = new List<List<int>>();
            foreach (List<int> schedule in currScheduleList) {
                int currWorkStation = CountWorkStation(schedule);
                if (currWorkStation < bestWorkStation) {
                    bestWorkStation = currWorkStation;
                    mySchedule = schedule;
                }
            }
            foreach (List<int> schedule in currScheduleList) {
                int currWorkStation = CountWorkStation(schedule);

                // Because bestWorkStation is the minimum, this drops schedules needing two or more
                // extra stations; counts 3, 4, 5 keep only the 3 and the 4.
                if (Math.Abs(currWorkStation - bestWorkStation) >= 2)       
                    listRemovedSchedule.Add(schedule);
            }
            // Contains compares list references, so only the exact objects collected above are
            // removed.
            currScheduleList.RemoveAll(p => listRemovedSchedule.Contains(p));
            // Count is re-read each pass because the removals below shrink the list while j walks
            // it.
            for (int j = 0; j < currScheduleList.Count; j++) {                
                List<List<int>> sameMachine = new List<List<int>>();
                List<List<int>> listRemovedSchedule2 = new List<List<int>>();
                // Groups the schedules whose last task has the same machine_number as schedule j.
                foreach (List<int> p in currScheduleList)
                    if (getTaskMachine(currScheduleList.ElementAt(j)) == getTaskMachine(p))
                        sameMachine.Add(p);
                if (sameMachine.Count > 1) {
                    int bestWorkStation2 = CountWorkStation(sameMachine.ElementAt(0));
                    List<int> bestSchedule2 = sameMachine.ElementAt(0);
                    foreach (List<int> schedule in sameMachine) {
                        int currWorkStation2 = CountWorkStation(schedule);
                        if (currWorkStation2 < bestWorkStation2) {
                            bestWorkStation2 = currWorkStation2;
                            bestSchedule2 = schedule;
                        }
                    }
                    // Every group member shares bestSchedule2's last-task station. The first test
                    // removes members one station worse and the second removes other equal-count
                    // members, so the group shrinks to bestSchedule2; counts 4, 3, 3 keep the
                    // first 3.
                    foreach (List<int> schedule in sameMachine) {
                        int currWorkStation2 = CountWorkStation(schedule);
                        if (Math.Abs(currWorkStation2 - bestWorkStation2) == 1
                            && getTaskMachine(bestSchedule2) == getTaskMachine(schedule))
                            listRemovedSchedule2.Add(schedule);
                        else if (!bestSchedule2.SequenceEqual(schedule))
                            listRemovedSchedule2.Add(schedule);
                    }
                    currScheduleList.RemoveAll(p => listRemovedSchedule2.Contains(p));
                }
            }
        }

        //Lấy thông tin số thứ tự trạm của inputSchedule
        private int getTaskMachine(List<int> inputSchedule) {
            // inputSchedule must be non-empty, else ElementAt(-1) throws
            // ArgumentOutOfRangeException, and its last id must be a key of inputData.listTask.
            return inputData.listTask[inputSchedule.ElementAt(inputSchedule.Count - 1)].machine_number;
        }
    }
}
