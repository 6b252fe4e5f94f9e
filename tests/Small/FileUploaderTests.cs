/*
 * Checks that FileUploader fills an IFile from a file on disk only when the file fits its size
 * limit.
 */
using System.IO;
using FileSystemWorker;
using Xunit;

namespace Tests.Small
{
    public class FileUploaderTests
    {
        /// <summary>
        /// A minimal in-memory IFile: its data counts as loaded once the bytes are set, and
        /// LoadFileData does nothing.
        /// </summary>
        private class File : IFile
        {
            public string FileName { get; set; }
            public int? FileSize { get; set; }
            public string FileExtension { get; set; }
            public byte[] FileDataBytes { get; set; }
            public string FileFullName => FileName + FileExtension;
            public bool IsFileDateLoaded => FileDataBytes != null;
            public void LoadFileData() { }
        }

        [Fact]
        public void UploadFile_FillsTheFileWithinTheSizeLimitOnly()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            System.IO.File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            try
            {
                var file = new File();
                // A limit of 3 admits the 3-byte file, so the bytes, size, extension and name
                // without extension are filled. Below, a limit of 2 refuses the same file and
                // leaves its bytes null.
                Assert.True(new FileUploader(file, 3).UploadFile(path, flag1C: true));
                Assert.Equal(new byte[] { 1, 2, 3 }, file.FileDataBytes);
                Assert.Equal(3, file.FileSize);
                Assert.Equal(".txt", file.FileExtension);
                Assert.Equal(Path.GetFileNameWithoutExtension(path), file.FileName);

                var tooLarge = new File();
                Assert.False(new FileUploader(tooLarge, 2).UploadFile(path, flag1C: true));
                Assert.Null(tooLarge.FileDataBytes);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
