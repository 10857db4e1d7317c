/*
 * File-system operations behind an interface: move, copy with an overwrite flag, delete, check
 * existence, compare two files, and list files and subdirectories.
 */
using System.IO;

internal interface IFileSystem
{
    void MoveFile(string sourcePath, string destinationPath);
    FileInfo[] GetFiles(string path);
    DirectoryInfo[] GetDirectories(DirectoryInfo directory);
    void DeleteFile(string path);
    bool FileExists(string path);
    bool FilesEqual(FileInfo first, FileInfo second);
    void CopyFile(string sourcePath, string destinationPath, bool overwrite);
}
