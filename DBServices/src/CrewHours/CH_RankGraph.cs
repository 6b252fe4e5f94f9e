/*
 * Wraps one ch_RankGraph database row, which links a rank schedule to a mode and stores a text
 * value. Each field property writes straight into the wrapped EDM entity and raises change
 * notification. The Mode property builds its wrapper lazily from the entity's related mode. The
 * static loaders read all rows of one schedule, sorted by the mode's Num, and wrap each row for
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices;
using System.Linq.Expressions;
using DBServices.EDM;
using System.Windows;
using BaseLib;

namespace DBServices.CrewHours
{
    // Основной класс
    public class CH_RankGraph : MainEntity, IGraphMode
    {
        #region Свойства - Поля таблицы

        internal static new string EntitySetName
        {
            get { return "ch_RankGraphs"; }
        }

        internal static new string EntityName
        {
            get { return "ch_RankGraph"; }
        }

        // тут хранится сущность, обернутая этим классом
        new private EDM.ch_RankGraph _entity
        {
            // The getter casts the base class's _entityObj and the setter writes to it, so this
            // class and MainEntity always share one entity object.
            get { return (EDM.ch_RankGraph)_entityObj; }
            set { _entityObj = value; }
        }


        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        public int IdRankShedule
        {
            get { return _entity.IdRankShedule; }
            set
            {
                _entity.IdRankShedule = value;
                RaisePropertyChanged(() => IdRankShedule);
            }
        }

        public int IdMode
        {
            get { return _entity.IdMode; }
            set
            {
                _entity.IdMode = value;
                RaisePropertyChanged(() => IdMode);
            }
        }

        public String Value
        {
            get { return _entity.Value; }
            set
            {
                _entity.Value = value;
                RaisePropertyChanged(() => Value);
            }
        }
        #endregion Свойства - Поля таблицы

        #region Свойства - Ссылки на другие объекты
        CH_Mode _Mode;
        public CH_Mode Mode
        {
            get
            {
                // A wrapper is built only when the mode reference is already loaded; otherwise
                // this returns null even if a mode exists. Once built, it is cached for later
                // reads.
                if (_Mode == null && _entity.ch_ModeReference.IsLoaded)
                    _Mode = new CH_Mode(_entity.ch_Mode);
                return _Mode;
            }
            set
            {
                // This replaces only the cached wrapper; IdMode and the entity's navigation
                // property stay unchanged.
                _Mode = value;
                RaisePropertyChanged(() => Mode);
            }
        }
        #endregion

        #region Конструкторы

        public CH_RankGraph()
            : base(EntitySetName)
        {
            // Starts with a blank, new entity so that the property setters have an object to write
            // to.
            _entity = new EDM.ch_RankGraph();
        }

        public CH_RankGraph(int id)
            : base(EntitySetName, id)
        { }

        protected internal CH_RankGraph(EDM.ch_RankGraph entity)
            : base(EntitySetName, entity)
        { }

        protected CH_RankGraph(EDM.ch_RankGraph entity, EDM.MainContext context)
            : base(EntitySetName, entity, context, false)
        { }

        protected override void createContextAndEntity(int id)
        {            
            _context = CreateCurrentContext();
            // Single throws if no row, or more than one row, has this id.
            _entity = _context.ch_RankGraphs.Single(item => (item.Id == id));
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new CH_RankGraph();
        }
        #endregion Конструкторы

        // если  context == null создает свой контекст, если контекст передан, то использует его
        protected internal static List<EDM.ch_RankGraph> getAllForRankShedule(int idRankShedule, EDM.MainContext context = null)
        {
            // Whoever creates the context owns it: a context passed in by the caller is used but
            // never disposed here.
            EDM.MainContext _context = (context == null) ? MainEntity.CreateCurrentContext() : context;
            // Rows are sorted by the mode's Num and then by IdMode, so modes with Num 1, 2, 2
            // appear in that order, with the two Num 2 rows ordered by IdMode.
            List<EDM.ch_RankGraph> all =
                _context.ch_RankGraphs.Where(item => (item.IdRankShedule == idRankShedule))
                    .OrderBy(item => item.ch_Mode.Num).ThenBy(item => item.IdMode).ToList();
            if (context == null) _context.Dispose();
            return all;
        }

        public static ObservableCollection<CH_RankGraph> GetAllForRankShedule(int idRankShedule)
        {
            ObservableCollection<CH_RankGraph> res = new ObservableCollection<CH_RankGraph>();
            List<EDM.ch_RankGraph> _all = getAllForRankShedule(idRankShedule);
            foreach (EDM.ch_RankGraph item in _all)
                res.Add(new CH_RankGraph(item));
            return res;
        }

        public override string ToString()
        {
            // Returns Value unchanged, so this is null when Value is null.
            return Value;
        }

    }
}
