/*
 * Maps one row of general database information as an internal Entity Framework entity. The row
 * holds a database version, a correction number, three program version parts and an update package
 * number, plus an optional update date, status and module. Two constants give the entity set name
 * and entity name to other code in the assembly. CreateC_CommonData fills the key and five
 * required ints. Every setter reports the change to the tracker before and after writing its
 * field.
 */
namespace DBServices.EDM
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <Summary>
    /// No Metadata Documentation available.
    /// </Summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="UsualEntity", Name="C_CommonData")]
    internal class C_CommonData : EntityObject
    {
        /// <summary> Имя набора сущностей и имя сущности в модели </summary>
        internal const string DB_EntitySetName = "C_CommonDatas";
        /// <summary>
        /// Both values must stay equal to the names used in the model. DB_EntityName must equal the
        /// Name in the EdmEntityType attribute above. Being const, they are copied into each
        /// compiled caller, so a change here needs those callers rebuilt.
        /// </summary>
        internal const string DB_EntityName = "C_CommonData";
        #region Фабричный метод
    
        /// <Summary>
        /// Создание нового объекта C_CommonData.
        /// </Summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="dBVersion">Исходное значение свойства DBVersion.</param>
        /// <param name="programVersion_1">Исходное значение свойства ProgramVersion_1.</param>
        /// <param name="programVersion_2">Исходное значение свойства ProgramVersion_2.</param>
        /// <param name="programVersion_3">Исходное значение свойства ProgramVersion_3.</param>
        /// <param name="updatesPackageNum">Исходное значение свойства UpdatesPackageNum.</param>
        public static C_CommonData CreateC_CommonData(int id, int dBVersion, int programVersion_1, int programVersion_2, int programVersion_3, int updatesPackageNum)
        {
            // CorrectionVersion is non-nullable but is not a factory parameter, so a factory-made
            // object has it at 0 until a caller sets it.
            C_CommonData c_CommonData = new C_CommonData();
            c_CommonData.Id = id;
            c_CommonData.DBVersion = dBVersion;
            // The three program version parts are separate ints. Nothing here compares them with
            // each other or with DBVersion.
            c_CommonData.ProgramVersion_1 = programVersion_1;
            c_CommonData.ProgramVersion_2 = programVersion_2;
            c_CommonData.ProgramVersion_3 = programVersion_3;
            c_CommonData.UpdatesPackageNum = updatesPackageNum;
            return c_CommonData;
        }

        #endregion
        #region Свойства-примитивы

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Re-assigning the current key is a no-op. A new key on an entity the context
                // tracks is refused by the Entity Framework at ReportPropertyChanging.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Direct writes to this field would bypass the notifications above, so the tracker would
        /// not see the change.
        /// </summary>
        private int _Id;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> UpdatesDate
        {
            get
            {
                return _UpdatesDate;
            }
            set
            {
                this.ReportPropertyChanging("UpdatesDate");
                // Null means no update date is stored. Any DateTime value is kept as given.
                _UpdatesDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatesDate");
            }
        }
        private Nullable<System.DateTime> _UpdatesDate;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> UpdatesProgramWorkStatus
        {
            get
            {
                return _UpdatesProgramWorkStatus;
            }
            set
            {
                this.ReportPropertyChanging("UpdatesProgramWorkStatus");
                // A Nullable<bool> has three states: null, true and false. Callers must handle
                // null separately from false.
                _UpdatesProgramWorkStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatesProgramWorkStatus");
            }
        }
        private Nullable<bool> _UpdatesProgramWorkStatus;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ProgramModule
        {
            get
            {
                return _ProgramModule;
            }
            set
            {
                this.ReportPropertyChanging("ProgramModule");
                // ProgramModule is either null or any int. This class does no range check.
                _ProgramModule = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProgramModule");
            }
        }
        private Nullable<int> _ProgramModule;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int DBVersion
        {
            get
            {
                return _DBVersion;
            }
            set
            {
                this.ReportPropertyChanging("DBVersion");
                // DBVersion is required in the model yet takes any int here. The factory must
                // supply it, but 0 or negative values pass.
                _DBVersion = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DBVersion");
            }
        }
        private int _DBVersion;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ProgramVersion_1
        {
            get
            {
                return _ProgramVersion_1;
            }
            set
            {
                this.ReportPropertyChanging("ProgramVersion_1");
                // Each program version part has its own setter and notifications. Updating all
                // three means three separate change reports.
                _ProgramVersion_1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProgramVersion_1");
            }
        }
        private int _ProgramVersion_1;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ProgramVersion_2
        {
            get
            {
                return _ProgramVersion_2;
            }
            set
            {
                this.ReportPropertyChanging("ProgramVersion_2");
                _ProgramVersion_2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProgramVersion_2");
            }
        }
        private int _ProgramVersion_2;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ProgramVersion_3
        {
            get
            {
                return _ProgramVersion_3;
            }
            set
            {
                this.ReportPropertyChanging("ProgramVersion_3");
                _ProgramVersion_3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProgramVersion_3");
            }
        }
        private int _ProgramVersion_3;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int UpdatesPackageNum
        {
            get
            {
                return _UpdatesPackageNum;
            }
            set
            {
                this.ReportPropertyChanging("UpdatesPackageNum");
                // UpdatesPackageNum is stored without any check against its previous value, so it
                // can go down as well as up.
                _UpdatesPackageNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatesPackageNum");
            }
        }
        private int _UpdatesPackageNum;

        /// <Summary>
        /// Номер корректировки версии БД.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int CorrectionVersion
        {
            get
            {
                return _CorrectionVersion;
            }
            set
            {
                this.ReportPropertyChanging("CorrectionVersion");
                // Like the other non-nullable ints, CorrectionVersion always raises both
                // notifications. Without an explicit assignment it stays at 0.
                _CorrectionVersion = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CorrectionVersion");
            }
        }
        private int _CorrectionVersion;

        #endregion
    }
}
