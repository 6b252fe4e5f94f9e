/*
 * Wraps a dms_Document row as a change-tracked entity and links it to its file records. Each
 * property setter writes straight to the row and raises a change notification. Static queries open
 * a short-lived context to list a ship's documents, or the company's documents when no ship is
 * given, with their file counts, or to count active overdue documents. AddComplex and SaveComplex
 * run the document and file steps inside one transaction scope and share one list of used
 * contexts. Changes are accepted on those contexts only after the scope completes, and the
 * contexts are released in a finally block in every case.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Transactions;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace DBServices.DMS
{
  public class DMS_Document : ChangingEntity<EDM.dms_Document>
  {
    internal static string EntitySetName
    {
      get
      {
        return "dms_Documents";
      }
    }

    internal static string EntityName
    {
      get
      {
        return "dms_Document";
      }
    }

    /// <summary>
    /// _DocumentTitle is filled lazily from the entity's title reference. _Files is set only by
    /// GetByIdWithFiles or by a caller.
    /// </summary>
    DMS_DocumentTitle _DocumentTitle;
    List<DMS_FileInfo> _Files;


    public string Note
    {
      get { return _entity.Note; }
      set
      {
        _entity.Note = value;
        RaisePropertyChanged(() => Note);
      }
    }

    public int? IdShip
    {
      get { return _entity.IdShip; }
      set
      {
        _entity.IdShip = value;
        RaisePropertyChanged(() => IdShip);
      }
    }

    public int IdDocumentTitle
    {
      get { return _entity.IdDocumentTitle; }
      set
      {
        _entity.IdDocumentTitle = value;
        RaisePropertyChanged(() => IdDocumentTitle);
      }
    }

    public DateTime? DocumentDate
    {
      get { return _entity.DocumentDate; }
      set
      {
        _entity.DocumentDate = value;
        RaisePropertyChanged(() => DocumentDate);
      }
    }

    public DateTime? ExpUntilDate
    {
      get { return _entity.ExpUntilDate; }
      set
      {
        _entity.ExpUntilDate = value;
        RaisePropertyChanged(() => ExpUntilDate);
      }
    }

    public DateTime? ConfirmUntilDate
    {
      get { return _entity.ConfirmUntilDate; }
      set
      {
        _entity.ConfirmUntilDate = value;
        RaisePropertyChanged(() => ConfirmUntilDate);
      }
    }

    public int? Notification
    {
      get { return _entity.Notification; }
      set
      {
        _entity.Notification = value;
        RaisePropertyChanged(() => Notification);
      }
    }

    public bool IsActive
    {
      get { return _entity.IsActive; }
      set
      {
        _entity.IsActive = value;
        RaisePropertyChanged(() => IsActive);
      }
    }

    public DMS_DocumentTitle DocumentTitle
    {
      get
      {
        // The wrapper is built only if the title reference is already loaded on the entity. If it
        // is not loaded, this returns null, so the reference must be loaded first. Assigning
        // through the setter also raises a change notification.
        if (_DocumentTitle == null && _entity.dms_DocumentTitleReference.IsLoaded)
          DocumentTitle = new DMS_DocumentTitle(_entity.dms_DocumentTitle);
        return _DocumentTitle;
      }
      set
      {
        _DocumentTitle = value;
        RaisePropertyChanged(() => DocumentTitle);
      }
    }

    public List<DMS_FileInfo> Files
    {
      get { return _Files; }
      set
      {
        _Files = value;
        RaisePropertyChanged(() => Files);
      }
    }

    public override EntityTypeVariant EntityType
    {
      get { return EntityTypeVariant.dms_Document; }
    }

    internal override ChangingEntitySpecificity Specificity
    {
      get
      {
        // The document is managed per ship and uses one-way export/import.
        return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship,
          ChangingEntitySpecificity.ExportImportType.OneWay, true);
      }
    }

    public DMS_Document()
      : base(DMS_Document.EntitySetName)
    {
    }

    public DMS_Document(int id)
      : base(DMS_Document.EntitySetName, id)
    {
    }

    internal DMS_Document(EDM.dms_Document entity)
      : base(DMS_Document.EntitySetName, entity)
    {
    }

    internal DMS_Document(EDM.dms_Document entity, MainContext context)
      : base(DMS_Document.EntitySetName, entity, context)
    {
    }

    protected override void createContextAndEntity(int id)
    {
      _context = MainEntity.CreateCurrentContext();
      // The change info record is loaded together with the document. Single throws if no row has
      // this id.
      _entity = _context.dms_Documents.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
    }

    internal override ChangingEntity<EDM.dms_Document> GetNewChangingIC_EntityObject()
    {
      return new DMS_Document();
    }

    /// <summary>
    /// Each file is stamped with this document's Id before it is added, so the document needs its
    /// Id first. AddComplex adds the document before its files for this reason. A null list does
    /// nothing.
    /// </summary>
    internal void AddDocFilesInTransact(List<DMS_FileInfo> files, ref List<UsedContext> listUsedContext)
    {
      if (files == null)
        return;
      foreach (var item in files)
      {
        item.IdDocument = this.Id;
        item.AddInTransact(ref listUsedContext);
      }
    }

    /// <summary>
    /// Each file in Files gets its data prepared before the document's own save runs. When Files is
    /// null, that step is skipped.
    /// </summary>
    internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
    {
      if (Files != null)
      {
        foreach (DMS_FileInfo item in Files)
        {
          item.PrepareFileDataBeforSaving();
        }
      }
      return base.SaveInTransact(ref listUsedContext);
    }

    /// <summary>
    /// For each file, a removing command is registered for this document's ship if one is needed,
    /// and only then is CheckForDelete called on the file. A null list does nothing.
    /// </summary>
    internal void CheckForDeleteDocFilesInTransact(List<DMS_FileInfo> files, ref List<UsedContext> listUsedContext)
    {
      if (files == null)
        return;
      foreach (var item in files)
      {
        RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(item, false, IdShip, ref listUsedContext);
        item.CheckForDelete(null);
      }
    }

    /// <summary>
    /// The files are read again from the database by Id instead of taken from Files, so files never
    /// loaded into Files are deleted as well. All files are deleted before the document itself.
    /// </summary>
    internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
    {
      var files = DMS_FileInfo.GetFilesForDocument(Id);
      foreach (var item in files)
      {
        item.DeleteWithImitatorInTransact(ref listUsedContext);
      }
      base.DeleteInTransact(ref listUsedContext);
    }

    public static Dictionary<DMS_Document, int> GetAllForCompanyWithFilesCount()
    {
      return GetAllByShipWithFilesCount(null);
    }

    /// <summary>
    /// A null idShip selects only company-level documents, meaning those whose IdShip is null. It
    /// does not select every document. The file counts are computed in the query projection, and
    /// the wrappers are built without the context, which is disposed when the method ends.
    /// </summary>
    public static Dictionary<DMS_Document, int> GetAllByShipWithFilesCount(int? idShip)
    {
      var res = new Dictionary<DMS_Document, int>();

      using (var dbContext = MainEntity.CreateCurrentContext())
      {
        IQueryable<dms_Document> query = dbContext.dms_Documents;
        if (idShip.HasValue)
          query = query.Where(item => item.IdShip == idShip);
        else
          query = query.Where(item => item.IdShip == null);

        var reslts = query.Select(i => new {docEntity = i, filesCount = i.dms_FileInfos.Count });

        foreach (var resItem in reslts)
          res.Add(new DMS_Document(resItem.docEntity), resItem.filesCount);
      }

      return res;
    }

    public static List<DMS_Document> GetAllByDocumentTitle(int idDocTitle)
    {
      var res = new List<DMS_Document>();

      using (var dbContext = MainEntity.CreateCurrentContext())
      {
        var reslts = dbContext.dms_Documents.Where(item => item.IdDocumentTitle == idDocTitle);

        foreach (var resItem in reslts)
          res.Add(new DMS_Document(resItem));
      }

      return res;
    }

    /// <summary>
    /// Counts documents that are active and whose ExpUntilDate is strictly before currentDate. The
    /// comparison runs in SQL, so documents with no ExpUntilDate are not counted.
    /// </summary>
    public static int GetOvedueByExpDateCount(DateTime currentDate, int? idShip)
    {
      using (var dbContext = MainEntity.CreateCurrentContext())
      {
        IQueryable<dms_Document> query = dbContext.dms_Documents;

        if (idShip.HasValue)
          query = query.Where(item => item.IdShip == idShip);
        else
          query = query.Where(item => item.IdShip == null);

        return query.Where(i => (i.ExpUntilDate < currentDate))
          .Where(i => i.IsActive).Count();
      }
    }

    /// <summary>
    /// This works like the expiry count but uses ConfirmUntilDate. Documents with a null date are
    /// likewise not counted.
    /// </summary>
    public static int GetOvedueByConfirmDateCount(DateTime currentDate, int? idShip)
    {
      using (var dbContext = MainEntity.CreateCurrentContext())
      {
        IQueryable<dms_Document> query = dbContext.dms_Documents;

        if (idShip.HasValue)
          query = query.Where(item => item.IdShip == idShip);
        else
          query = query.Where(item => item.IdShip == null);

        return query.Where(i => (i.ConfirmUntilDate < currentDate))
          .Where(i => i.IsActive).Count();
      }
    }

    /// <summary>
    /// The context is not disposed here. It is shared by the document wrapper and by every file
    /// wrapper built from it. Returns null when no document has this id.
    /// </summary>
    public static DMS_Document GetByIdWithFiles(int id)
    {
      var dbContext = MainEntity.CreateCurrentContext();
      var dbEnt = dbContext.dms_Documents.SingleOrDefault(i => (i.Id == id));
      if (dbEnt != null)
      {
        var resObj = new DMS_Document(dbEnt, dbContext);
        resObj.Files = new List<DMS_FileInfo>();
        var dbFiles = dbContext.dms_FileInfos.Where(i => (i.IdDocument == id));
        foreach (var item in dbFiles)
        {
          resObj.Files.Add(new DMS_FileInfo(item,dbContext));
        }
        return resObj;
      }
      else
        return null;
    }

    /// <summary>
    /// The document is added before its files because AddDocFilesInTransact reads this.Id. If any
    /// step throws, Complete is never called, so the scope does not commit and AcceptAllChanges is
    /// skipped.
    /// </summary>
    public virtual void AddComplex(List<DMS_FileInfo> files)
    {
      using (var transactScope = dbEntity.CreateTransaction())
      {
        List<UsedContext> listUsedContext = new List<UsedContext>();
        try
        {
          AddInTransact(ref listUsedContext);
          AddDocFilesInTransact(files, ref listUsedContext);
          transactScope.Complete();
          foreach (var context in listUsedContext)
          {
            context.Context.AcceptAllChanges();
          }
        }
        finally
        {
          foreach (UsedContext item in listUsedContext)
          {
            item.DisposeContextOnRequest();
          }
        }
      }
    }

    /// <summary>
    /// Files must be set before this is called, because both the filter and the loop read it. Files
    /// being deleted are removed from Files by Id. For example, Files {1,2,3} with filesForDeleting
    /// {2} leaves {1,3}. The result is true if the document save reported changes or any file was
    /// added. Deletions alone do not make it true.
    /// </summary>
    public virtual bool SaveComplex(List<DMS_FileInfo> filesForAdding, List<DMS_FileInfo> filesForDeleting)
    {
      bool someChanges=false;
      UpdateChangeInfo();
      if(filesForDeleting!=null)
        Files = Files.Where(item => (!filesForDeleting.Select(i=>i.Id).Contains(item.Id))).ToList();
      foreach (var item in Files)
      {
        item.UpdateChangeInfo();
      }
      using (var transactScope = dbEntity.CreateTransaction())
      {
        List<UsedContext> listUsedContext = new List<UsedContext>();
        try
        {
          // Deletions are registered first, then the document and its remaining files are saved,
          // and then new files are added.
          CheckForDeleteDocFilesInTransact(filesForDeleting, ref listUsedContext);
          someChanges |= SaveInTransact(ref listUsedContext);
          AddDocFilesInTransact(filesForAdding, ref listUsedContext);
          someChanges |= (filesForAdding != null && filesForAdding.Count > 0);
          transactScope.Complete();
          foreach (var context in listUsedContext)
          {
            context.Context.AcceptAllChanges();
          }
        }
        finally
        {
          foreach (UsedContext item in listUsedContext)
          {
            item.DisposeContextOnRequest();
          }
        }
      }
      return someChanges;
    }

  }
}
