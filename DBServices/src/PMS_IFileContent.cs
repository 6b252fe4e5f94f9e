/*
 * Abstract PMS changing entity that adds a settable byte-array Data. Its constructors pass the
 * entity set name to the base, either alone, with an id, or with an existing EntityObject.
 */
using System;
using System.Data.Objects.DataClasses;
using DBServices.EDM;
using System.Linq.Expressions;
using DBServices.PMS;


namespace DBServices
{
    public abstract class PMS_IFileContent : PMS_ChangingEntity
    {
        public abstract byte[] Data { get; set; }

        public PMS_IFileContent(String EntitySetName)
            : base(EntitySetName) { }

        public PMS_IFileContent(String EntitySetName, int id)
            : base(EntitySetName, id) { }

        internal PMS_IFileContent(String EntitySetName, EntityObject entity)
            : base(EntitySetName, entity) { }


    }
}
