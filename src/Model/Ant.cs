/*
 * An ant builds one full task sequence that respects every precedence. At each step it lists the
 * unvisited tasks whose pre-tasks are all already in the path. It then picks one by a roulette
 * wheel weighted by the pheromone on the edge from the last chosen task. The Pheromones object is
 * held by reference, so deposits made through it change later choices; an edge that has never
 * received a deposit weighs 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Model {
    public  class Ant {
        private InputData inputData;
        private Pheromones pheromoneList;
        private List<int> _path;

        public List<int> path {
            get { return _path; }
            set { _path = value; }
        }

        public Ant(InputData inputData, Pheromones pheromones) {
            this.inputData = inputData;
            this.pheromoneList = pheromones;
            this.path = new List<int>();
        }

        public void FindPath() {
            // Precondition: pre-tasks form no cycle and name only tasks in listTask. Otherwise the
            // candidate list comes back empty and indexing it below throws.
            while (path.Count < inputData.listTask.Count) {
                //tim cac task co kha nang di tiep theo
                List<int> availableTasks = CanMoveTo(path);

                // -1 stands for the start, so the first choice reads the pheromone row keyed by
                // -1.
                int currentPosition = -1;
                if (path.Count != 0) {
                    currentPosition = path.Last();
                }

                //xoay vong chon su lua chon
                int position = RouletteWheel(currentPosition,availableTasks);

                //add nut duoc chon vao path
                path.Add(availableTasks[position]);
            }
        }

        
        public int RouletteWheel(int currentPosition, List<int> canMoveToList) {
            //tinh toan fitness
            double sumProbability = 0;
            for (int i = 0; i < canMoveToList.Count(); i++) {
                sumProbability += EvalueFunction(currentPosition,canMoveToList[i]);
            }
            // Example: weights 1 and 3 give a sum of 4. A draw of 2.5 passes the first cumulative
            // value of 1 and stops at 4, so index 1 is returned. If rounding leaves sim at or
            // above the final sum, the last index is returned.
            double sim = AntColonyAlgorithm.randomValue.NextDouble() * sumProbability;
            double prob = 0;
            int selectedPosition = 0;
            for (int i = 0; i < canMoveToList.Count(); i++) {
                prob += EvalueFunction(currentPosition,canMoveToList[i]);
                selectedPosition = i;
                if (sim < prob) break;
            }
            return selectedPosition;
        }

        public double EvalueFunction(int currentPosition, int toPosition) {
            // Once an edge has any stored density, that value replaces the default of 1 instead of
            // adding to it.
            if (!pheromoneList.pheromoneFromSpecPoint.ContainsKey(currentPosition)) return 1;
            if (!pheromoneList.pheromoneFromSpecPoint[currentPosition].ContainsKey(toPosition)) return 1;
            return pheromoneList.pheromoneFromSpecPoint[currentPosition][toPosition];
        }

        public List<int> CanMoveTo(List<int> currentState) {
            List<int> nextStates = new List<int>();
            foreach (int taskID in inputData.listTask.Keys) {
                if (CanMoveToThisPosition(taskID, currentState)) {
                    nextStates.Add(taskID);
                }
            }

            return nextStates;
        }


        //kiem tra nut can su di chuyen den nop co the di duoc hay chua
        public bool CanMoveToThisPosition(int taskID,List<int> currentState) {
            Task task = inputData.listTask[taskID];

            //neu trong hit da di thi bo qua
            if (currentState.Contains(taskID)) return false;
            //neu co pretask chua di thi tra ve false
            foreach (int pretaskID in task.pre_tasks) {
                if (!currentState.Contains(pretaskID)) return false;
            }
            return true;
        }
    }
}
