using FileSystemWorker;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Expansion of interface <see cref="IFile"/> for using such view model for entity <see cref="IFileModel"/>
    /// is as <see cref="TEntity"/> for <see cref="FileListViewModel{T}"/>.
    /// </summary>
    public interface IFileModel: IFile
    {     
        /// <summary>
        /// Path of the file on disk that is paired with the stored data.
        /// </summary>
        string FilePath { get; set; }

        string Description { get; set; }

        /// <summary>
        /// Stays 0 until the entity is saved.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// IDOuter and the pair that uniquely identify file. E.g. Inp_order and Code_photo.
        /// </summary>
        int? IDOuter { get; } // deal as readonly

        /// <summary>
        /// Because the logic is implemented in the control, which displays images, 
        /// all changes set only to an image file, i.e. to type properties <see cref="BinaryData"/>.
        /// To apply new image file and for update all dependent data this method must run after setting data of image file.
        /// <para>E.g. Size in function:</para>
        /// <para>void GetImageOfPriceList(OIL_PRICE_OIL_IMAGE priceOilImage)</para>
        /// <para>{</para>
        /// <para>      //Set image file data</para>
        /// <para>     priceOilImage.CodePhoto = 1;</para>
        /// <para>     priceOilImage.BinaryData = GetFileData(fileName);</para>
        /// <para>     priceOilImage.DataContentType = DataContentTypeEnum.Image;</para>
        /// <para>     priceOilImage.FileName = Path.GetFileName(fileName);</para>
        /// <para>     priceOilImage.Name = "Name";</para>
        /// <para>     priceOilImage.PathPhoto = @"C:/Test";</para>
        ///  <para>          //Apply image file and update all dependent data</para>
        /// <para>     priceOilImage.ApplyFileDataForSaving();</para>
        /// <para>}</para>
        /// </summary>
        void ApplyFileDataForSaving();
    }
}
