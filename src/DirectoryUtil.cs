/*
 * Static wrappers that pass straight through to System.IO.Directory to check, create and delete
 * directories.
 */
using System.IO;

public class DirectoryUtil
{
	public DirectoryUtil ()
	{
	}

	public static bool Exists(string path)
	{
		return Directory.Exists(path);
	}

	public static void CreateDirectory(string path)
	{
		Directory.CreateDirectory(path);
	}

	public static void Delete(string path, bool recursive)
	{
		Directory.Delete(path,recursive);
	}
}
