// Stand-in for the SevenZipExtractor library, which no registry serves: ArchiveFile hands the
// work on to SharpCompress.
using System;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private readonly IArchive archive;

        public ArchiveFile(string archiveFilePath)
        {
            archive = ArchiveFactory.Open(archiveFilePath);
        }

        /// <summary>
        /// Extracts every entry under outputFolder with its folders. With overwrite false an
        /// existing file is kept and the others are still extracted; SharpCompress would throw
        /// on it instead.
        /// </summary>
        public void Extract(string outputFolder, bool overwrite)
        {
            foreach (IArchiveEntry entry in archive.Entries)
            {
                string target = Path.Combine(outputFolder, entry.Key);
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(target);
                }
                else if (overwrite || !File.Exists(target))
                {
                    entry.WriteToDirectory(outputFolder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                }
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
