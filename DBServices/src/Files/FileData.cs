/*
 * Wraps a stored file-data entity and exposes its id and raw bytes; both setters write to the
 * entity and raise change notifications.
 */
using DBServices.EDM;

namespace DBServices.Files
{
    public abstract class FileData<IC_FileDataEntity> : MainEntity<IC_FileDataEntity> where IC_FileDataEntity : class, IC_FileData, new()
    {
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; RaisePropertyChanged(() => this.Id); } }
        public byte[] Data { get { return _entity.Data; } set { _entity.Data = value; RaisePropertyChanged(() => this.Data); } }

        public FileData() : base() { }
        public FileData(int id) : base(id) { }
        internal FileData(IC_FileDataEntity entity) : base(entity) { }
    }
}
