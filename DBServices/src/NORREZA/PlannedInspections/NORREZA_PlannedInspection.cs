/*
 * Abstract base for a planned inspection that keeps its answers and observations in step and
 * recomputes its derived state whenever the answer list changes. Subclasses supply the
 * collections, the fact date, the result calculation and a separate context for saving
 * observations. Adding, replacing or deleting an answer always calls RefreshProperties and then
 * RefreshResult. RecountObservClosedTillDate moves every observation's close-by date to the fact
 * date plus a number of months and saves it through the separate context.
 */
using DBServices.EDM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.NORREZA.PlannedInspections
{
    public abstract class NORREZA_PlannedInspection : MainEntity
    {
        public abstract ObservableCollection<NORREZA_IAnswer> Answers { get; set; }
        public abstract ObservableCollection<NORREZA_IObservation> Observations { get; set; }
        public abstract DateTime? FactDate { get; set; }

        public int AnswerCount
        {
            get { return Answers.Count; }
        }

        public int AnswerObservationCount
        {
            // Counts only answers linked to a real question (IdQuestion above zero) that also
            // carry an observation.
            get { return Answers.Where(item => item.IdQuestion > 0 && item.Observation != null).Count(); }
        }

        public NORREZA_PlannedInspection(string EntitySetName)
            : base(EntitySetName)
        {
        }
        public NORREZA_PlannedInspection(string EntitySetName, int id)
            : base(EntitySetName, id)
        {
        }
        internal NORREZA_PlannedInspection(string EntitySetName, EntityObject entity)
            : base(EntitySetName, entity)
        {
        }

        internal abstract void AttachObservationToListContext(out MainContext ListContext);
        internal abstract void DetachObservationFromListContext();

        public void AddToAnswerList(NORREZA_IAnswer Obj)
        {
            Answers.Add(Obj);
            RefreshProperties();
            RefreshResult();
        }
        public void RefreshToAnswerList(NORREZA_IAnswer Obj)
        {
            // First throws if no answer has Obj's Id. Replacing is a remove plus AddToAnswerList,
            // so the refresh runs once.
            NORREZA_IAnswer LocAnswer = Answers.Where(item => item.Id == Obj.Id).First();
            Answers.Remove(LocAnswer);
            AddToAnswerList(Obj);
        }
        public void DeleteFromAnswerList(NORREZA_IAnswer Obj)
        {
            Answers.Remove(Obj);
            // Removes the observation sharing the answer's Id. If there is none, FirstOrDefault
            // yields null and nothing is removed.
            Observations.Remove(Observations.Where(item => item.Id == Obj.Id).FirstOrDefault());
            RefreshProperties();
            RefreshResult();
        }

        public abstract void RefreshResult();
        public void RecountObservClosedTillDate(int period)
        {
            // Without a fact date nothing changes.
            if (FactDate != null)
            {
                // AddMonths clamps the day: a fact date on the 31st plus one month into a 30-day
                // month lands on the 30th. A negative period moves the date back.
                DateTime ObservClosedTillDate = ((DateTime)FactDate).AddMonths(period);

                MainContext ListContext;
                // The context is obtained before the edits so that SaveChanges picks them up. It
                // is then disposed and the observations detached again.
                AttachObservationToListContext(out ListContext);
                foreach (NORREZA_IObservation Observation in Observations)
                {
                    Observation.ClosedTillDate = ObservClosedTillDate;
                }
                ListContext.SaveChanges();
                ListContext.Dispose();
                DetachObservationFromListContext();

                // Answers flagged IsObservation are cast to the observation interface and get the
                // same date.
                if (Answers != null)
                {
                    foreach (NORREZA_IAnswer Observation in Answers)
                    {
                        if (Observation.IsObservation)
                            ((NORREZA_IObservation)Observation).ClosedTillDate = ObservClosedTillDate;
                    }
                }
            }
        }
    }
}
