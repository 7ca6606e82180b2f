/*
 * Runs one genetic crossover between two members of a shared population and adds the children to
 * that same list. CrossOver looks for equal-length windows in both parents that hold the same
 * tasks and swaps them to make two children. It keeps only children that differ from both parents
 * and mutates some of them by moving tasks later where no task they pass requires them. Additions
 * take a lock on the population list itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
namespace assembly_line_balance_demo_ga_dp_obrato_2013
{
    /// <summary>
    /// CrossOverObject is a class represent a living thread to execute cross over process of genetic algorithm
    /// </summary>
    class CrossOverObject
    {
        private List<List<int>> population;
        private Dictionary<int, Task> taskList;
        /// <summary>
        /// The probability, compared with NextDouble, that a kept child is mutated.
        /// </summary>
        private float mutationRate;
        private Random randomValue;

        private int parent1Index;
        private int parent2Index;

        public CrossOverObject(List<List<int>> population, Dictionary<int, Task> taskList, float mutationRate, int parent1Index, int parent2Index)
        {
            this.population = population;
            this.taskList = taskList;
            this.mutationRate = mutationRate;
            this.parent1Index = parent1Index;
            this.parent2Index = parent2Index;
            // Seeding from a Guid hash keeps instances created at nearly the same moment from
            // sharing a clock-based seed.
            randomValue = new Random(Guid.NewGuid().GetHashCode());
        }

        /// <summary>
        /// CrossOver for 2 parent
        /// <para> Find all same length cross over gen. After that create the new individual and modify it using mutation.</para>
        /// </summary>
        public void CrossOver()
        {
            // The parents are expected to have equal length, because parent2's windows are bounded
            // by parent1.Count.
            List<int> parent1 = population[parent1Index];
            List<int> parent2 = population[parent2Index];
            //Start find
            int sameLengthCrosOverGensLength = parent1.Count - 1;
            int childCount = 0;
            // childCount is checked only here and before each parent1 start position, not inside
            // the parent2 loop. One pass can therefore add more than seven children.
            while (sameLengthCrosOverGensLength >= 2 && childCount <= 6)
            {
                for (int i1 = 0; i1 <= parent1.Count - sameLengthCrosOverGensLength; ++i1)
                {
                    if (childCount > 6)
                    {
                        break;
                    }
                    List<int> sameLengthCrossOverGens = parent1.GetRange(i1, sameLengthCrosOverGensLength);
                    for (int i2 = 0; i2 <= parent1.Count - sameLengthCrosOverGensLength; i2++)
                    {
                        List<int> crossOverGenLocationInParent2 = parent2.GetRange(i2, sameLengthCrosOverGensLength);
                        // Windows match when every gene of parent1's window appears in parent2's.
                        // For sequences without repeated ids, this means both windows hold the
                        // same set of tasks.
                        if (sameLengthCrossOverGens.All(item => crossOverGenLocationInParent2.Contains(item)))
                        {
                            //Start create new indivdual 
                            List<int> segment11 = parent1.GetRange(0, i1);
                            List<int> segment21 = parent2.GetRange(0, i2);
                            List<int> segment13 = parent1.GetRange(i1 + sameLengthCrosOverGensLength, parent1.Count - (i1 + sameLengthCrosOverGensLength));
                            List<int> segment23 = parent2.GetRange(i2 + sameLengthCrosOverGensLength, parent2.Count - (i2 + sameLengthCrosOverGensLength));
                            // Each child keeps one parent's prefix and suffix and takes the other
                            // parent's window. With parent1 [1,2,3,4] and parent2 [2,1,4,3], no
                            // length-3 windows match. The length-2 windows at 0 and 0 do, giving
                            // offspring1 [2,1,3,4] and offspring2 [1,2,4,3].
                            List<int> offSpring1 = new List<int>(segment11);
                            offSpring1.AddRange(crossOverGenLocationInParent2);
                            offSpring1.AddRange(segment13);

                            List<int> offSpring2 = new List<int>(segment21);
                            offSpring2.AddRange(sameLengthCrossOverGens);
                            offSpring2.AddRange(segment23);

                            if (IsNewIndividual(offSpring1, parent1, parent2))
                            {
                                if (randomValue.NextDouble() < mutationRate)
                                    offSpring1 = Mutation(offSpring1);
                                //Update the population 
                                lock (population) population.Add(offSpring1);
                                ++childCount;
                            }
                            if (IsNewIndividual(offSpring2, parent1, parent2))
                            {
                                if (randomValue.NextDouble() < mutationRate)
                                    offSpring2 = Mutation(offSpring2);
                                lock (population) population.Add(offSpring2);
                                ++childCount;
                            }
                        }
                    }
                }
                sameLengthCrosOverGensLength--;
            }
        }

        /// <summary>
        /// Returns true only if the child differs from each parent at some position within the
        /// child's length, so a child equal to either parent is rejected. Both parents must be at
        /// least as long as the child.
        /// </summary>
        public bool IsNewIndividual(List<int> offSpring, List<int> parent1, List<int> parent2)
        {
            bool isAvailable1 = true, isAvailable2 = true;
            int i = 0;
            while ((isAvailable1 || isAvailable2) && (i < offSpring.Count))
            {
                if (isAvailable1)
                    if (offSpring[i] != parent1[i])
                        isAvailable1 = false;
                if (isAvailable2)
                    if (offSpring[i] != parent2[i])
                        isAvailable2 = false;
                i++;
            }
            if (!isAvailable1 && !isAvailable2)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false as soon as any population member matches the child over the child's whole
        /// length; otherwise returns true.
        /// </summary>
        public bool IsNewIndividual(List<int> offSpring)
        {
            bool isAvailable;
            int i;
            foreach (List<int> item in population)
            {
                isAvailable = true;
                i = 0;
                while (isAvailable && (i < offSpring.Count))
                {
                    if (offSpring[i] != item[i])
                    {
                        isAvailable = false;
                    }
                    else
                        i++;
                }
                if (isAvailable)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Works in place and returns the same list. For each position i, it takes the first j,
        /// scanning from the end, that canMutated accepts; with [a,b,c], moving index 0 behind
        /// index 2 gives [b,c,a]. It stops once more than Count/3 moves have been made, for example
        /// after the fourth move for nine tasks.
        /// </summary>
        public List<int> Mutation(List<int> offSpring)
        {
            int translationCount = 0;
            for (int i = 0; i < offSpring.Count; i++)
            {
                if (translationCount > offSpring.Count / 3)
                {
                    break;
                }
                for (int j = offSpring.Count - 1; j >= 0; j--)
                {
                    if (i == j)
                        continue;
                    else if (canMutated(offSpring, i, j))
                    {
                        // Inserting after j before removing i keeps j's index valid when j lies
                        // after i.
                        offSpring.Insert(j + 1, offSpring[i]);
                        offSpring.RemoveAt(i);
                        translationCount++;
                        break;
                    }
                }
            }
            return offSpring;
        }
        /// <summary>
        /// The move is allowed only if no task at positions from+1 through to lists the moved task
        /// as a predecessor. A forward move therefore never places a task after one that depends on
        /// it. When to is not after from, the loop is empty and the move is allowed.
        /// </summary>
        public bool canMutated(List<int> offSpring, int from, int to)
        {
            for (int i = from + 1; i <= to; i++)
            {
                if (taskList[offSpring[i]].pre_tasks.Contains(taskList[offSpring[from]].id))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
