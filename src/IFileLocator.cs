/*
 * Contract that returns FileInfo entries for a path, with the same signature as
 * IFileSystem.GetFiles.
 */
using System.IO;

internal interface IFileLocator
{
    FileInfo[] GetFiles(string path);
}
