/*
 * Models file metadata whose bytes live in a separate content entity reached through File.
 * FileData and SecondaryChangingEntitiesForMerging create that content object on demand from
 * IdFile via formExistFile, attaching it to the main context when there is one. Adding in a
 * transaction saves the content and any change-info records first. It then copies their Ids into
 * this record, saves this record last, and collects every context for the caller to accept and
 * release.
 */
using BaseLib;
using BaseLib.Services;
using DBServices.EDM;
using DBServices.PMS;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;


namespace DBServices
{
	public abstract class PMS_IFileInfo<IC_EntityFile, ICEntityFContent> : PMS_ChangingEntityBase<IC_EntityFile>, Files.IChangingEntityFileInfo, UsualEntity.IFileExportImport
		where IC_EntityFile : class, IC_LogRecordWithChangeInfo, new()
		where ICEntityFContent : class, IC_LogRecordWithChangeInfo, new()
	{
		#region constructors, properties and other
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string FileFullName => FileName + FileExtension;

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public bool IsFileDataUploaded => FileSize != null;

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public bool IsFileDateLoaded => FileData != null;

		public abstract string FileName
		{
			get;
			set;
		}

		public abstract string Description
		{
			get;
			set;
		}

		public abstract int? FileSize
		{
			get;
			set;
		}

		public abstract string FileExtension
		{
			get;
			set;
		}

		public abstract int IdFile
		{
			get;
			set;
		}

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public byte[] FileData
		{
			// Reading never forms or loads content; it returns null until File is set or formed,
			// so IsFileDateLoaded can be false while IsFileDataUploaded is true.
			get => File?.Data;
			set
			{
				// Writing forms the content object first, keyed by IdFile, so the bytes go to the
				// content whose Id is IdFile.
				if (File == null)
					formExistFile();
				File.Data = value;
			}
		}

		public abstract PMS_IFileContent<ICEntityFContent> File
		{
			get;
			set;
		}


		public abstract int IdChangeInfoFileData
		{
			get;
			set;
		}

		public abstract UsualEntity.ChangeInfoRecord ChangeInfoFileData
		{
			get;
			set;
		}

		public List<PMS_IChangingEntityExpansion> SecondaryChangingEntitiesForMerging
		{
			get
			{
				// Forms File if it is missing, so the merge list holds the content object.
				if (File == null)
					formExistFile();
				return new List<PMS_IChangingEntityExpansion>() { File };
			}
		}
		public bool IsUsingChangeInfoCommon => true;
		#endregion


		protected PMS_IFileInfo() :
			base()
		{ }

		protected PMS_IFileInfo(int id) :
			base(id)
		{ }

		protected internal PMS_IFileInfo(IC_EntityFile entity) :
			base(entity)
		{ }
		protected internal PMS_IFileInfo(IC_EntityFile entity, MainContext context) :
			base(entity, context)
		{ }

		protected internal PMS_IFileContent<ICEntityFContent> createAttachedFileContentWithData(byte[] data)
		{
			PMS_IFileContent<ICEntityFContent> fContent = createAttachedFileContent();
			fContent.Data = data;
			return fContent;
		}

		protected internal PMS_IFileContent<ICEntityFContent> createAttachedFileContentById()
		{
			PMS_IFileContent<ICEntityFContent> fContent = createAttachedFileContent();
			// Only the key is set; the bytes are not loaded here.
			fContent.Id = IdFile;
			return fContent;
		}


		protected void formExistFile()
		{
			// Replaces any existing File object; the content is attached to _context only when
			// this record has one.
			File = createAttachedFileContentById();
			if (_context != null)
				File.AttachEntityToNewContext(_context);
		}



		protected internal abstract PMS_IFileContent<ICEntityFContent> createAttachedFileContent();




		internal override void AddInTransact(ref List<UsedContext> listUsedContext)
		{
			// File must be set before this call. The content is added first so that its Id, read
			// after its save, can fill IdFile. The change-info records follow the same pattern
			// when present.
			File.Add(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(File._context));
			IdFile = File.Id;

			if (ChangeInfo != null)
			{
				ChangeInfo.Add(SaveOptions.DetectChangesBeforeSave);
				listUsedContext.Add(new UsedContext(ChangeInfo._context));
				IdChangeInfo = ChangeInfo.Id;
			}

			if (ChangeInfoFileData != null)
			{
				ChangeInfoFileData.Add(SaveOptions.DetectChangesBeforeSave);
				listUsedContext.Add(new UsedContext(ChangeInfoFileData._context));
				IdChangeInfoFileData = ChangeInfoFileData.Id;
			}

			// This record is saved last, after IdFile and the change-info ids are filled in.
			Add(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(_context));
		}

		internal override void CheckForDelete_AddRemoveCommand(ref List<UsedContext> listUsedContext, MainContext context = null)
		{
			// Forms a fresh content object from IdFile before the base removal, so the content
			// handed to CheckForDeleteWithSpecialInfo is keyed by IdFile whatever File held
			// before.
			formExistFile();
			base.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
			File.CheckForDeleteWithSpecialInfo(context);
		}

		public abstract byte[] GetFileData();

		public abstract void LoadFileData();


		public void SaveByImportInTransact(ref List<UsedContext> listUsedContext)
		{
			// The bool result of SaveInTransact is dropped.
			SaveInTransact(ref listUsedContext);
		}


		public abstract PMS_IFileInfo<IC_EntityFile, ICEntityFContent> ReloadFile();


		public TFile CreateCopyFromThis<TFile>() where TFile : class, Files.IChangingEntityFileInfo
		{
			// The copy is made without copying all simple properties, and IFileManager.CopyFrom
			// then fills it from this record; the as cast yields null if the copy is not a TFile.
			PMS_IFileInfo<IC_EntityFile, ICEntityFContent> newFileInfo = this.CreateSelfImitator<PMS_IFileInfo<IC_EntityFile, ICEntityFContent>>(false);
			UsualEntity.IFileManager.CopyFrom(this, newFileInfo);
			return newFileInfo as TFile;
		}
		public void CopyFrom<TFile>(TFile file) where TFile : Files.IChangingEntityFileInfo
		{
			// A file of another concrete type becomes null through the as cast before it reaches
			// CopyFrom.
			UsualEntity.IFileManager.CopyFrom(file as PMS_IFileInfo<IC_EntityFile, ICEntityFContent>, this);
		}

		public void LoadChangeInfoFileDataWithUsers()
		{
			// The file-data change info is created from IdChangeInfoFileData in the resolved
			// context only when missing, and its users are loaded only when not yet loaded.
			if (ChangeInfoFileData == null)
				ChangeInfoFileData = new UsualEntity.ChangeInfoRecord(IdChangeInfoFileData, _currentContext);
			if (!ChangeInfoFileData.IsFullUserInfoLoaded)
				ChangeInfoFileData.LoadUsers();
		}
	}
}
