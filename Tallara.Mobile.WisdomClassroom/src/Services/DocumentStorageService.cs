/*
 * Keeps a catalogue of documents by key in the local database, each row pointing to a file stored
 * under a relative path. Lookups lowercase the key, turn the stored path into an absolute one
 * through the environment service, and remove any row whose file no longer exists, so reads also
 * clean up. Save first drops any earlier entry for the key, then copies the source file into the
 * external documents folder under a name that does not clash with an existing file. It records the
 * copy's relative path.
 */
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tallara.Mobile.WisdomClassroom.Services
{
    /// <summary>
    /// 基于文档数据库的文档存储服务
    /// </summary>
    class DocumentStorageService : IDocumentStorageService
    {
        /// <summary>
        /// 本地数据库存储
        /// </summary>
        LocalDbContext LocalDb;

        /// <summary>
        /// 应用程序环境设施
        /// </summary>
        readonly IEnvironmentService EnvironmentService;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="localDb"></param>
        /// <param name="environmentService"></param>
        public DocumentStorageService(LocalDbContext localDb, IEnvironmentService environmentService)
        {
            LocalDb = localDb;
            EnvironmentService = environmentService;
        }

        /// <see cref="IDocumentStorageService.ClearInvalidItems"/>
        public void ClearInvalidItems()
        {
            // The table is read into a list first, so rows are deleted while looping over that
            // fixed list rather than the open query.
            var dbItems = LocalDb.Table<DocumentEntity>().ToList();

            foreach (var item in dbItems)
            {
                if (!File.Exists(EnvironmentService.GetAbsolutePath(item.FilePath)))
                    LocalDb.Delete<DocumentEntity>(item.Id);
            }
        }

        /// <see cref="IDocumentStorageService.Delete(string)"/>
        public void Delete(string key)
        {
            // Save stores keys lowercased, so every lookup lowercases the key the same way before
            // matching.
            key = key?.ToLower();
            var item = LocalDb.Table<DocumentEntity>().FirstOrDefault(m => m.Key == key);
            if (item != null)
            {
                var filePath = EnvironmentService.GetAbsolutePath(item.FilePath);
                if (File.Exists(filePath))
                {
                    // A failed file deletion is ignored, and the row below is removed anyway, so
                    // the entry can vanish while the file stays on disk.
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception)
                    {
                    }
                }

                LocalDb.Delete<DocumentEntity>(item.Id);
            }
        }

        /// <see cref="IDocumentStorageService.Get(string)"/>
        public IDocumentEntity Get(string key)
        {
            key = key?.ToLower();
            var item = LocalDb.Table<DocumentEntity>().FirstOrDefault(m => m.Key == key);
            if (item != null)
            {
                // The returned entity carries the absolute path, so callers can open the file
                // directly; the stored row keeps the relative form.
                item.FilePath = EnvironmentService.GetAbsolutePath(item.FilePath);

                // A row whose file has vanished is deleted here and reported as not found.
                if (File.Exists(item.FilePath))
                    return item;
                else
                    LocalDb.Delete<DocumentEntity>(item.Id);
            }

            return null;
        }

        /// <see cref="IDocumentStorageService.Query(IEnumerable{string})"/>
        public IEnumerable<IDocumentEntity> Query(IEnumerable<string> keyList)
        {
            // Keys are lowercased to match stored keys, and the list is built once so the Contains
            // test below checks a fixed collection.
            keyList = keyList.Select(m => m.ToLower()).ToList();
            var items = LocalDb.Table<DocumentEntity>().Where(m => keyList.Contains(m.Key));

            var result = new List<IDocumentEntity>();

            foreach (var item in items)
            {
                // Same check as Get: missing files drop their rows, and only entries whose files
                // exist are returned.
                item.FilePath = EnvironmentService.GetAbsolutePath(item.FilePath);

                if (File.Exists(item.FilePath))
                    result.Add(item);
                else
                    LocalDb.Delete<DocumentEntity>(item.Id);
            }

            return result;
        }

        /// <see cref="IDocumentStorageService.Save(string, string)"/>
        public string Save(string key, string filePath)
        {
            key = key?.ToLower();
            var item = LocalDb.Table<DocumentEntity>().FirstOrDefault(m => m.Key == key);
            if (item != null)
            {
                // The old file is removed before its row, so saving again under the same key
                // replaces both the file and the entry, unless that file is the one being saved.
                item.FilePath = EnvironmentService.GetAbsolutePath(item.FilePath);
                // Full paths are compared, so re-saving the path this service returned earlier
                // does not delete the very file about to be copied.
                var keepFile = string.Equals(Path.GetFullPath(item.FilePath), Path.GetFullPath(filePath), StringComparison.Ordinal);

                if (!keepFile && File.Exists(item.FilePath))
                {
                    try
                    {
                        File.Delete(item.FilePath);
                    }
                    catch (Exception)
                    {
                    }
                }

                // This removes the old row; its own file check finds nothing, because the file was
                // already deleted. When the old file is the source, only the row is removed.
                if (keepFile)
                    LocalDb.Delete<DocumentEntity>(item.Id);
                else
                    Delete(key);
            }

            var fileInfo = new FileInfo(filePath);
            // If the folder already holds "notes.pdf", the copy is named "notes(2).pdf", so
            // earlier files are never overwritten by name.
            var newFileName = GetNoRepeatFileName(EnvironmentService.ExternalDocumentsPath, fileInfo.Name);

            var filePath2 = Path.Combine(EnvironmentService.ExternalDocumentsPath, newFileName);
            // If the copy fails, the entry records the source file in place and that path is
            // returned.
            try
            {
                File.Copy(filePath, filePath2, true);
            }
            catch (Exception)
            {
                filePath2 = filePath;
            }

            // Name and Size come from the source file, and the path is stored relative and turned
            // back into an absolute one by GetAbsolutePath on every read.
            LocalDb.Insert(new DocumentEntity()
            {
                FilePath = EnvironmentService.GetRelativePath(filePath2),
                Key = key,
                Name = fileInfo.Name,
                Size = fileInfo.Length,
                UpdateTime = DateTime.Now,
            });

            // Callers get the absolute path actually recorded: the copy, or the source when
            // copying failed.
            return filePath2;
        }

        /// <summary>
        /// 取得不重复的文件名
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string GetNoRepeatFileName(string rootPath, string filename)
        {
            var fileInfo = new FileInfo(filename);
            // For "notes.pdf" the base is "notes" and the suffix "pdf"; with no dot, or only a
            // leading dot as in ".bashrc", the whole name is the base and there is no suffix.
            var value = filename.Substring(0, filename.LastIndexOf('.') > 0 ? filename.LastIndexOf('.') : filename.Length);
            var suffix = filename.LastIndexOf('.') > 0 ? filename.Substring(filename.LastIndexOf('.') + 1) : string.Empty;
            string result;
            int i = 0;
            do
            {
                i++;

                // The first pass tries the name unchanged, later passes add (2), (3) and so on,
                // until no file with that name exists under rootPath.
                result = i == 1 ? value : string.Format("{0}({1})", value, i);
                if (!string.IsNullOrEmpty(suffix))
                    result = string.Format("{0}.{1}", result, suffix);
                else
                    result = string.Format("{0}", result);
            }
            while (File.Exists(Path.Combine(rootPath, result)));

            return result;
        }
    }
}
