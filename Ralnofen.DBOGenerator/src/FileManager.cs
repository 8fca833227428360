using System.IO;

namespace Ralnofen.DBOGenerator
{
	public static class FileManager
	{
		/// <summary>
		/// Puts an existing file aside under a name not in use, which it returns; string.Empty
		/// when there is no such file. It never overwrites a file.
		/// </summary>
		public static string MakeUnUsedIfExist(string _path, string _fileName)
		{
			if (!File.Exists(Path.Combine(_path, _fileName)))
			{
				return string.Empty;
			}
			string _newFileName = _fileName + ".unused";
			for (int i = 1; File.Exists(Path.Combine(_path, _newFileName)); i++)
			{
				_newFileName = _fileName + ".unused" + i;
			}
			File.Move(Path.Combine(_path, _fileName), Path.Combine(_path, _newFileName));
			return _newFileName;
		}
	}
}
