using System.IO;

/// <summary>
/// Wraps file operations behind one contract so callers can be given a substitute.
/// </summary>
internal interface IFileSystem
{
    void MoveFile(string p0, string p1);
    FileInfo[] GetFiles(string p0);
    DirectoryInfo[] GetDirectories(DirectoryInfo p0);
    void DeleteFile(string p0);
    bool FileExists(string p0);
    bool FilesEqual(FileInfo p0, FileInfo p1);
    /// <summary>
    /// The bool is passed through as given; this contract does not define its meaning.
    /// </summary>
    void CopyFile(string p0, string p1, bool p2);
}
