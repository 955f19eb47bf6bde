namespace EvlaNo.AppMobile.Core.Services.Contracts
{
	/// <summary>
	/// File manager interface.
	/// </summary>
	public interface IFileManager
    {
		/// <summary>
		/// Deletes the file.
		/// </summary>
		/// <param name="path">The file path.</param>
		void DeleteFile(string path);
	}
}
