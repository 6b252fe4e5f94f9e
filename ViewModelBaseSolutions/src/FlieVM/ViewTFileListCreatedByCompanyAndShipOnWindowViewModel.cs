/*
 * Shows wrapped file entities in a read-only window list, newest first by creation date. The
 * override sorts the list itself and then tells the base not to apply the default sort, so the
 * creation-date order is what appears.
 */
using DBServices;
using DBServices.UsualEntity;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ViewModelBaseSolutions.UIEntityHelper;
using ViewModelBaseSolutions.UIEntityHelper.Files;
using Prop = ViewModelBaseSolutions.Properties.Resources;

namespace ViewModelBaseSolutions.FlieVM
{
    /// <summary>
    /// Модель представления просмотра файлов
    /// </summary>
    /// <typeparam name="TEntityFile">тип сущности файла</typeparam>
    public class ViewTFileListCreatedByCompanyAndShipOnWindowViewModel<TEntityFile> : ViewTFileListOnWindowViewModel<UI_FileItem<TEntityFile>>
        where TEntityFile : IChangingEntityExpansion, IFile, new()
    {
        public ViewTFileListCreatedByCompanyAndShipOnWindowViewModel(List<UI_FileItem<TEntityFile>> fileList, string formName = null)
            : base(fileList, formName)
        { }

        #region Методы
        protected override void Initialize_FileListVM(List<UI_FileItem<TEntityFile>> fileList, bool useDefaultSorting)
        {
            // Runs from the base constructor, before this class's constructor body; a null list is
            // passed on unchanged and leaves no list shown.
            if (fileList != null)
                fileList = fileList.OrderByDescending(f => f.CreateDate).ToList();
            base.Initialize_FileListVM(fileList, false);
        }
        #endregion
    }
}
