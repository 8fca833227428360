namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The data providers that DBOGenerator can connect through.
	/// </summary>
	public enum ProviderType
	{
		MSSQL,
		MySQL,
		OleDB
	}
}
