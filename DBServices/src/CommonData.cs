using System;
using System.Data.Objects.DataClasses;
using System.Linq;

using BaseLib;
using DBServices.EDM;

namespace DBServices
{
    /// <summary> Оболочка объекта БД "C_CommonData" (единственная запись) </summary>
    public class CommonData : C_Entity, IDBUpdatedState
    {
        #region Params - Props

        internal static string EntitySetName { get { return C_CommonData.DB_EntitySetName; } }

        internal static string EntityName { get { return C_CommonData.DB_EntityName; } }

        private C_CommonData _entity
        {
            get { return (C_CommonData)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary> не используется </summary>
        public override int Id { get { throw new Exception("Not used"); } set { throw new Exception("Not used"); } }

        /// <summary> Модуль/приложение для которого ведётся БД </summary>
        public CommonProgrammInfo.TypeModule? ProgramModule 
        {
            get { return (CommonProgrammInfo.TypeModule?)_entity.ProgramModule; }
            set { _entity.ProgramModule = (int?)value; RaisePropertyChanged(() => ProgramModule); }
        }

        private ProgramVersion _ProgVersion;
        /// <summary> Версия приложения, для которого актуальна данная БД </summary>
        public ProgramVersion ProgramVersion
        {
            get { return _ProgVersion; }
            set
            {
                _ProgVersion = value;
                // Numbers must hold at least three parts, and a null value throws here. Parts
                // beyond the third are not stored.
                _entity.ProgramVersion_1 = _ProgVersion.Numbers[0];
                _entity.ProgramVersion_2 = _ProgVersion.Numbers[1];
                _entity.ProgramVersion_3 = _ProgVersion.Numbers[2];
                RaisePropertyChanged(() => ProgramVersion);
            }
        }

        /// <summary> Номер версии БД </summary>
        public int DBVersion
        {
            get { return _entity.DBVersion; }
            set { _entity.DBVersion = value; RaisePropertyChanged(() => DBVersion); }
        }

        /// <summary> Номер корректировки версии БД </summary>
        public int CorrectionVersion
        {
            get { return _entity.CorrectionVersion; }
            set { _entity.CorrectionVersion = value; RaisePropertyChanged(() => CorrectionVersion); }
        }

        /// <summary> Порядковый номер выложенного обновления БД </summary>
        public int UpdatesPackageNum
        {
            get { return _entity.UpdatesPackageNum; }
            set { _entity.UpdatesPackageNum = value; RaisePropertyChanged(() => UpdatesPackageNum); }
        }

        /// <summary> Состояние доступности программы для работы </summary>
        public bool? DBUpdatesProgramWorkStatus
        {
            get { return _entity.UpdatesProgramWorkStatus; }
            set { _entity.UpdatesProgramWorkStatus = value; RaisePropertyChanged(() => DBUpdatesProgramWorkStatus); }
        }

        /// <summary> Дата обновления </summary>
        public DateTime? DBUpdatesDate
        {
            get { return _entity.UpdatesDate; }
            set { _entity.UpdatesDate = value; RaisePropertyChanged(() => DBUpdatesDate); }
        }

        private DBStates _DBState;
        /// <summary> Состояние версии БД по отношению к программе </summary>
        public DBStates DBState
        {
            get { return _DBState; }
            private set { _DBState = value; RaisePropertyChanged(() => DBState); }
        }

        /// <summary> Верно, если версия БД актуальна </summary>
        public bool IsActualState { get { return DBState == DBStates.DBVersionActual; } }


        #endregion

        #region Initializing - Constructor

        /// <summary> получить единственную запись </summary>
        public CommonData()
            : base(EntitySetName)
        {
            createContextAndEntity();
            // The backing field is set directly. This gives the getter a non-null value after
            // construction without raising a change notification.
            _ProgVersion = new ProgramVersion(new int[] { _entity.ProgramVersion_1, _entity.ProgramVersion_2, _entity.ProgramVersion_3 });
        }

        /// <summary>  Создать новый контекст и присвоить объекту значение из нового контекста </summary>
        protected override void createContextAndEntity(int id = 0)
        {
            // создаём новый контекст
            _context = C_Entity.CreateCurrentContext();

            // Присвоим объекту значение из нового контекста
            _entity = _context.C_CommonDatas.Single();
        }

        internal override C_Entity GetNewC_EntityObject() { return new CommonData(); }

        #endregion

        /// <summary> Произвести проверку версии БД по отношению к программе
        /// <para>устанавливает значение поля DBState в соответствии с результатом</para>
        /// </summary>
        public DBStates CheckDBState(CommonProgrammInfo programmInfo)
        {
            // проверка соответствия приложения
            if ((!AppManager.InitializeInfo.IsDevelopmentMode) // режим разработки программы
                && (ProgramModule != null)  // БД - не базовая
                && (ProgramModule != programmInfo.Module) // модуль из БД не совпадает с заданным
                 )
            {
                DBState = DBStates.ModuleError;
                return DBState;
            }

            // версия программы не ниже указанной в БД
            if (new ProgramVersionComparer().Compare(programmInfo.Version, ProgramVersion) < 0)
            {
                DBState = DBStates.ProgramVersionNotActual;
                return DBState;
            }

            // разрешён доступ в обновлениях
            if (DBUpdatesProgramWorkStatus != true)
            {
                DBState = DBStates.DBAccessDenied;
                return DBState;
            }

            // если версия БД меньше поддерживаемой программой
            if (programmInfo.DBVersionStart > DBVersion)
            {
                DBState = DBStates.DBVersionNotActual;
                return DBState;
            }

            // выполним необходимые корректировки
            RefreshDBStateIfRequired(programmInfo);

            DBState = DBStates.DBVersionActual;
            return DBState;
        }


        /// <summary> Выполнить корректировку параметров в БД </summary>
        private void RefreshDBStateIfRequired(CommonProgrammInfo programmInfo)
        {
            // Outside development mode, a base database is claimed by the first module that opens
            // it. After that, other modules fail the module check.
            if (!AppManager.InitializeInfo.IsDevelopmentMode) // режим разработки программы
                if (ProgramModule == null)
                    ProgramModule = programmInfo.Module;
            // The stored version is only ever raised, never lowered.
            if (new ProgramVersionComparer().Compare(programmInfo.Version, ProgramVersion) > 0)
                ProgramVersion = programmInfo.Version;

            // Save runs only when a value actually changed, so repeated checks against the same
            // program do not write.
            if (WasPropertiesValuesChanged)
                Save();
        }
    }
}
