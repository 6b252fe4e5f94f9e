/*
 * Counts observations from outer fleet inspections per partition of a questionnaire, and totals
 * observations and inspections per ship. Observations are counted by PIC value 1, 2 or null. Every
 * partition of the questionnaire gets a row, with zero counts when it has no observations.
 * Observations with no question go into one extra row under EmptyPartition. The per-ship method
 * adds the inner and outer inspection results for each ship.
 */
namespace DBServices.NORREZA
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using DBServices.EDM;
	using DBServices.UsualEntity;

	public static partial class Statistics
	{
		#region Implementation

		private static List<StatisticObservByPartition> GetStatisticObservForPartitionByPICByInspFlotOuter(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire)
		{
			// Passing a null ship means the inspections are not filtered by ship.
			return GetStatisticObservForPartitionByPICByInspFlotOuter(dateFrom, dateTo, questionnaire, null);
		}

		private static List<StatisticObservByPartition> GetStatisticObservForPartitionByPICByInspFlotOuter(DateTime dateFrom, DateTime dateTo, NORREZA_Questionnaire questionnaire, Ship ship)
		{
			List<StatisticObservByPartition> res = new List<StatisticObservByPartition>();

			using (var context = MainEntity.CreateCurrentContext())
			{
				// Inspections without a FactDate are skipped, and both bounds are inclusive, so an
				// inspection dated exactly dateTo is counted.
				IQueryable<norreza_InspFlotOuter> insps = context.norreza_InspFlotOuters.Where(item => item.FactDate != null
					&& item.FactDate >= dateFrom
					&& item.FactDate <= dateTo)
					.Where(item => item.IdQuestionnaire == questionnaire.Id);

				if (ship != null) insps = insps.Where(item => item.IdShip == ship.Id);

				// Only answers with a non-null Observation are counted as observations.
				IQueryable<norreza_AnswerFlotOuter> observs = insps.SelectMany(item => item.norreza_AnswerFlotOuters.Where(obs => obs.Observation != null));

				// группировка наблюдений (в контексте анкеты)
				var query = observs.Where(obs => obs.IdQuestion != null)
					.GroupBy(item => item.norreza_Question.IdQuestPartition)
					.Select(item => new
					{
						IdPartition = item.Key,
						CountCompanyObserv = item.Where(obs => obs.PIC == 1).Count(),
						CountCrewObserv = item.Where(obs => obs.PIC == 2).Count(),
						CountOtherObserv = item.Where(obs => obs.PIC == null).Count()
					})
				.ToList();

				// группировка результатов по разделам
				List<norreza_QuestionnairePartition> partitions = context.norreza_QuestionnairePartitions.Where(item => item.IdQuestionnaire == questionnaire.Id).ToList();
        // The grouped counts were already loaded into memory by ToList, so each partition lookup
        // searches that list rather than the database.
        foreach (norreza_QuestionnairePartition item in partitions)
				{
					// A partition with no matching group gets zero counts, so an empty partition
					// yields (item, 0, 0, 0).
					var q = query.Where(q1 => q1.IdPartition == item.IdQuestPartition).FirstOrDefault();
					res.Add(new StatisticObservByPartition(item, q != null ? q.CountCompanyObserv : 0, q != null ? q.CountCrewObserv : 0, q != null ? q.CountOtherObserv : 0));
				}

				// наблюдения без категории
				int noQuestionEmpty = observs.Where(item => item.IdQuestion == null && item.PIC == 1).Count();
				// observs is still a query, so each of these three counts runs against the
				// database separately.
				int noQuestionCrew = observs.Where(item => item.IdQuestion == null && item.PIC == 2).Count();
				int noQuestionOther = observs.Where(item => item.IdQuestion == null && item.PIC == null).Count();
				// The EmptyPartition row is added only when at least one question-less observation
				// exists.
				if (noQuestionEmpty > 0 || noQuestionCrew > 0 || noQuestionOther > 0)
				{
					res.Add(new StatisticObservByPartition(EmptyPartition, noQuestionEmpty, noQuestionCrew, noQuestionOther));
				}

			}

			return res;
		}

		public static List<StatisticObservByShip> GetStatisticAVGObservForShip(DateTime dateFrom, DateTime dateTo)
		{
			List<StatisticObservByShip> records = GetStatisticAVGObservForShipInspFlotInner(dateFrom, dateTo);
			List<StatisticObservByShip> recordsOuter = GetStatisticAVGObservForShipInspFlotOuter(dateFrom, dateTo);
			// объединение результатов
			List<StatisticObservByShip> res = new List<StatisticObservByShip>();
			ObservableCollection<Ship> ships = Ship.GetAll(false);
      // One result row is built per ship in Ship.GetAll(false), in that list's order.
      foreach (Ship item in ships)
			{
				StatisticObservByShip recordInner = records.Where(item1 => item1.IdShip == item.Id).FirstOrDefault();
				StatisticObservByShip recordOuter = recordsOuter.Where(item1 => item1.IdShip == item.Id).FirstOrDefault();
				// Inner and outer results are summed, so 3 inner and 2 outer observations give a
				// CountObserv of 5.
				int countObserv = recordInner.CountObserv + recordOuter.CountObserv;
				int countInsp = recordInner.CountInsp + recordOuter.CountInsp;
				res.Add(new StatisticObservByShip(item, countObserv, countInsp));
			}
			return res;
		}

		#endregion Implementation

	}
}
