using System;
using System.Collections.Generic;
using FuzzyMath;
using Iesi.Collections;

namespace ChoquetMath
{
    public abstract class CommonMeasure
    {
        public SortedList<Set, object> SetsWithMeasures = new SortedList<Set, object>();

        protected CommonMeasure() { }

        public bool CanBeMeasured(Set Set)
        {
            return SetsWithMeasures.ContainsKey(Set);
        }

        public SortedSet GetSingletons()
        {
            SortedSet set = new SortedSet();
            foreach (Set currSet in SetsWithMeasures.Keys)
                if (currSet.Count == 1)
                    set = (SortedSet)set.Union(currSet);
            return set;
        }

        /// <summary>
        /// Ve vybrané míře existují říky/hodnoty (nemusí nutně existovat všechny), jejichž hodnota není definována. 
        /// Tato metoda určuje zda jsou všechny potřebné nedefinované hodnoty definovány.
        /// Tedy, zda se existující hodnoty rovnají 2^n, kde n je počet kritérií.
        /// </summary>
        public bool IsFullyDefined()
        {
            return ValuesToBeDefinedCount() == 0;
        }

        /// <summary>
        /// Ve vybrané míře existují říky/hodnoty (nemusí nutně existovat všechny), jejichž hodnota není definována. 
        /// Tato metoda určuje kolik hodnot ještě musí být definováno, aby \mu nabývala všechny potřebné hodnoty.
        /// Tedy, aby existující hodnoty se rovnaly 2^n, kde n je počet kritérií.
        /// </summary>
        public long ValuesToBeDefinedCount()
        {
            int n = 0;
            foreach (Set set in SetsWithMeasures.Keys)
                if (set.Count == 1)
                    n++;

            if (n == 0)
                return 0;
            else
            {
                long result = (int)Math.Pow(2, n);
                return result - SetsWithMeasures.Count;
            }
        }

        private delegate bool SubsetPairsCondition(Set Set1, Set Set2);

        private bool TestConditionForSubsetPairs(SubsetPairsCondition condition)
        {
            SortedSet singletons = GetSingletons();
            ListSet possibleSets = singletons.GetPowerSet();
            List<object> setList = possibleSets.GetValues();
            for (int i = 0; i < setList.Count; i++)
                for (int j = 0; j < i; j++)
                {
                    if (!condition((Set)setList[i], (Set)setList[j]))
                        return false;
                }
            return true;
        }

        private List<SetsPair> FindErrorsForSubsetPairs(SubsetPairsCondition condition)
        {
            SortedSet singletons = GetSingletons();
            ListSet possibleSets = singletons.GetPowerSet();
            List<object> setList = possibleSets.GetValues();
            List<SetsPair> errors = new List<SetsPair>();
            for (int i = 0; i < setList.Count; i++)
                for (int j = 0; j < i; j++)
                {
                    if (!condition((Set)setList[i], (Set)setList[j]))
                        errors.Add(new SetsPair((Set)setList[i], (Set)setList[j]));
                }
            return errors;
        }

        public bool CheckMeasureAdditivity()
        {
            return TestConditionForSubsetPairs(AdditivityTest);
        }

        public List<SetsPair> FindErrorsInkMeasureAdditivity()
        {
            return FindErrorsForSubsetPairs(AdditivityTest);
        }

        public bool CheckMeasureMonotonicity()
        {
            return TestConditionForSubsetPairs(MonotonicityTest);
        }

        public List<SetsPair> FindErrorsInkMeasureMonotonicity()
        {
            return FindErrorsForSubsetPairs(MonotonicityTest);
        }

        /// <summary>
        /// Metoda otestuje platnost vlastnosti Aditivity pro dvě zadané množiny.
        /// Množiny musí být disjunktní (případ nedisjunktních množin je vyšetřen speciálně uvnitř metody).
        /// </summary>
        protected abstract bool AdditivityTest(Set Set1, Set Set2);

        /// <summary>
        /// Metoda otestuje platnost vlastnosti Monotonicity pro dvě zadané množiny.
        /// </summary>
        protected abstract bool MonotonicityTest(Set Set1, Set Set2);
    }
}
