/*
 * Removes the extension by cutting Name to its length minus Extension's length, so "a.tar.gz"
 * gives "a.tar".
 */
using System.IO;

public static class FileInfoExtensions {
  public static string NameWithoutExtension(this FileInfo thisFileInfo) {

    var indexOfExtension = thisFileInfo.Name.Length - thisFileInfo.Extension.Length;
    
    return thisFileInfo.Name.Substring( 0, indexOfExtension );
    
  }
}
