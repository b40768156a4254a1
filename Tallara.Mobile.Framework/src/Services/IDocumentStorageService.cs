/*
 * Contracts for a store that keeps files by key. Save takes a key and a file path and returns the
 * stored path, which callers use from then on. An entity gives a stored file's key, name, path,
 * size and update time.
 */
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Files kept by key (for a downloaded file, its URL).
    /// </summary>
    public interface IDocumentStorageService
    {
        string Save(string key, string filePath);

        IDocumentEntity Get(string key);

        IEnumerable<IDocumentEntity> Query(IEnumerable<string> keyList);

        void Delete(string key);

        void ClearInvalidItems();
    }

    public interface IDocumentEntity
    {
        string Key { get; }

        string Name { get; }

        string FilePath { get; set; }

        long Size { get; }

        DateTime UpdateTime { get; }
    }
}
