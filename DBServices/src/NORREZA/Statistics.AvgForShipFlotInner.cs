/*
 * Counts, per ship, the inner-fleet inspections whose fact date falls inside the inclusive range,
 * and the observation-bearing answers belonging to those inspections. Both counts come from two
 * grouped queries in one context and are paired in memory by ship id, giving one entry per
 * inspected ship.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBServices.EDM;

namespace DBServices.NORREZA
{
    public static partial class Statistics
    {
        private static List<StatisticObservByShip> GetStatisticAVGObservForShipInspFlotInner(DateTime dateFrom, DateTime dateTo)
        {
            List<StatisticObservByShip> lstStat = new List<StatisticObservByShip>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Grouping by IdShip makes the keys unique, so ToDictionary cannot throw on
                // duplicates.
                var statInsp = (from item in context.norreza_InspFlotInners
                                where item.FactDate != null && item.FactDate >= dateFrom && item.FactDate <= dateTo
                                group item by item.IdShip into loc
                                select new { IdShip = loc.Key, CountInsp = loc.Count() }).ToDictionary(item => item.IdShip, item => item.CountInsp);
                // This counts answers rather than inspections, so a ship with 2 inspections and 5
                // observed answers yields 5 here.
                var statObserv = (from item in context.norreza_AnswerFlotInners
                                  where item.norreza_InspFlotInner.FactDate != null
                                  && item.norreza_InspFlotInner.FactDate >= dateFrom && item.norreza_InspFlotInner.FactDate <= dateTo
                                  where item.Observation != null
                                  group item by item.norreza_InspFlotInner.IdShip into loc
                                  select new { IdShip = loc.Key, CountObserv = loc.Count() }).ToDictionary(item => item.IdShip, item => item.CountObserv);
                foreach (var item in statInsp)
                {
                    // A ship with inspections but no observed answers has no key here and gets 0.
                    int sumObserv = statObserv.Where(obs => obs.Key == item.Key).Select(obs => obs.Value).FirstOrDefault();
                    lstStat.Add(new StatisticObservByShip(item.Key, sumObserv, item.Value));
                }
            }
            return lstStat;
        }
    }
}
