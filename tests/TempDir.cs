/*
 * Creates a uniquely named temp folder on construction and deletes it recursively on disposal.
 */
using System;
using System.IO;

namespace PATConfigurator.Tests
{
    /// <summary>A folder of its own for each test, removed afterwards.</summary>
    public sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "patcfg_" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public string File(string name) { return System.IO.Path.Combine(Path, name); }
        /// <summary>
        /// Delete failures that raise IOException are ignored, leaving the folder behind.
        /// </summary>
        public void Dispose() { try { Directory.Delete(Path, true); } catch (IOException) { } }
    }
}
