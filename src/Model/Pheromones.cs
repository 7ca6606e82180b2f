/*
 * Stores pheromone density for each directed edge as a two-level map from source task to target
 * task. The map grows lazily as edges receive deposits.
 */
using System.Collections.Generic;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Model {
    public class Pheromones {
        public const int DELTA_PHEROMONE = 1;
        public Dictionary<int, Dictionary<int, double>> pheromoneFromSpecPoint;
        public Pheromones() {
            pheromoneFromSpecPoint = new Dictionary<int, Dictionary<int, double>>();
        }
        /// <summary>
        /// The first deposit on an edge creates the inner map or the entry, and later deposits add
        /// to it. For example, two deposits of 0.5 on the edge from -1 to 5 leave 1.0.
        /// </summary>
        public void UpdatePheromoneForEdge(int currentPosition, int nextPostition, double density) {
            if (!this.pheromoneFromSpecPoint.ContainsKey(currentPosition)) {
                Dictionary<int, double> temp = new Dictionary<int, double>();
                temp.Add(nextPostition, density);
                this.pheromoneFromSpecPoint.Add(currentPosition, temp);
            } else {
                if (!this.pheromoneFromSpecPoint[currentPosition].ContainsKey(nextPostition)) {
                    this.pheromoneFromSpecPoint[currentPosition].Add(nextPostition, density);
                } else {
                    this.pheromoneFromSpecPoint[currentPosition][nextPostition]
                         += density;
                }
            }
        }

    }
}
