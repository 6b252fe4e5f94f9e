/*
 * Base for file-info entities whose binary content is kept in a separate content entity reached
 * through File. Reading FileData returns null until a content entity exists. Writing FileData, or
 * asking for the merge entities, first builds a content entity keyed by IdFile. When the entity is
 * added inside a transaction, the content and any change-info records are added first. Their ids
 * are then copied into this entity before it adds itself.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using BaseLib;

using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices
{
  public abstract class PMS_IFileInfo : PMS_ChangingEntity, IChangingEntityFileInfo, IFileExportImport, IFile, PMS_IHasTransformerChangeInfo
  {
    public abstract String FileName { get; set; }
    public abstract String Description { get; set; }
    public abstract Nullable<Int32> FileSize { get; set; }
    public abstract String FileExtension { get; set; }

    public String FileFullName
    {
      // The two parts are joined with no separator, so "report" and ".pdf" give "report.pdf"; any
      // dot has to come from FileExtension itself.
      get { return String.Format("{0}{1}", FileName, FileExtension); }
    }
    public Boolean IsFileDataUploaded
    {
      // A non-null FileSize marks content as uploaded, whether or not FileData is loaded in
      // memory.
      get { return FileSize != null; }
    }



    public abstract Int32 IdFile { get; set; }
    /// <summary>
    /// Replaces File with a stub that points at the stored content by IdFile. When this entity has
    /// a context, the stub is attached to that same context.
    /// </summary>
    protected void formExistFile()
    {
      File = createAttachedFileContentById();
      if (_context != null)
        File.AttachEntityToNewContext(_context);
    }

    public Boolean IsFileDateLoaded { get { return FileData != null; } }
    public abstract void LoadFileData();
    public Byte[] FileData
    {
      get
      {
        return File != null ? File.Data : null;
      }
      set
      {
        // Creates the content stub on demand, so setting data without a File does not fail.
        if (File == null)
          formExistFile();
        File.Data = value;
      }
    }
    public abstract PMS_IFileContent File { get; set; }
    public List<PMS_ChangingEntity> SecondaryChangingEntitiesForMerging
    {
      get
      {
        // The list always holds exactly one entry, the content entity, which is created here if
        // missing.
        if (File == null)
          formExistFile();
        return new List<PMS_ChangingEntity>() { File };
      }
    }


    public abstract PMS_IFileInfo ReloadFile();

    protected PMS_IFileInfo(String EntitySetName)
      : base(EntitySetName)
    { }
    protected PMS_IFileInfo(String EntitySetName, Int32 id)
      : base(EntitySetName, id)
    {
    }
    protected internal PMS_IFileInfo(String EntitySetName, EntityObject entity)
      : base(EntitySetName, entity)
    {
    }
    protected internal PMS_IFileInfo(String EntitySetName, EntityObject entity, MainContext context)
      : base(EntitySetName, entity, context)
    {
    }

     
    protected internal abstract PMS_IFileContent createAttachedFileContent();
    protected internal PMS_IFileContent createAttachedFileContentWithData(Byte[] data)
    {
      var file = createAttachedFileContent();
      file.Data = data;
      return file;
    }
    protected internal PMS_IFileContent createAttachedFileContentById()
    {
      var file = createAttachedFileContent();
      file.Id = IdFile;
      return file;
    }

    internal override void AddInTransact(ref List<UsedContext> listUsedContext)
    {
      // The content is added before IdFile is read, because its Id is only copied after Add runs.
      File.Add(SaveOptions.DetectChangesBeforeSave);
      listUsedContext.Add(new UsedContext(File._context, true));
      IdFile = File.Id;
      if (ChangeInfo != null)
      {
        ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
        listUsedContext.Add(new UsedContext(ChangeInfo._context, true));
        IdChangeInfo = ChangeInfo.Id;
      }
      if (ChangeInfoFileData != null)
      {
        ChangeInfoFileData.Add(SaveOptions.DetectChangesBeforeSave);
        listUsedContext.Add(new UsedContext(ChangeInfoFileData._context, true));
        IdChangeInfoFileData = ChangeInfoFileData.Id;
      }
      // This entity is added last, after IdFile and the change-info ids have been filled in.
      Add(SaveOptions.DetectChangesBeforeSave);
      listUsedContext.Add(new UsedContext(_context, true));
    }

    internal override void CheckForDelete_AddRemoveCommand(ref List<UsedContext> listUsedContext, MainContext context = null)
    {
      // A fresh stub built from IdFile lets the stored content run its own delete check after this
      // entity's check.
      formExistFile();
      base.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
      File.CheckForDeleteWithSpecialInfo(context);
    }

    public void SaveByImportInTransact(ref List<UsedContext> listUsedContext)
    {
      SaveInTransact(ref listUsedContext);
    }

    public PMS_IFileInfo CreateCopyFromThis()
    {
      // Builds a new entity of the same kind and copies this entity's file values into it.
      var newEntity = CreateSelfImitator<PMS_IFileInfo>();
      IFileManager.CopyFrom<PMS_IFileInfo>(this, newEntity);
      return newEntity;
    }

    public void CopyFrom<TFile>(TFile file) where TFile : PMS_IFileInfo
    {
      IFileManager.CopyFrom<PMS_IFileInfo>(file, this);
    }

    public bool IsUsingChangeInfoCommon { get { return true; } }

    public abstract int IdChangeInfoFileData { get; set; }
    public abstract ChangeInfoRecord ChangeInfoFileData { get; set; }
  }
}
