namespace DBServices.UsualEntity
{
	/// <summary>
	/// The interface for file content. Only the byte array is used to store data. 
	/// </summary>
	/// <typeparam name="TEntityFContent">entityFrameworkClass</typeparam>
	public abstract class IFileContent<TEntityFContent>
		: C_Entity<TEntityFContent>
		where TEntityFContent : class, new()
	{
		/// <summary>
		/// The byte array of the file content.
		/// </summary>
		public abstract byte[] Data { get; set; }

		/// <summary>
		/// constructor
		/// </summary>
		public IFileContent() : base() { }
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="id">id</param>
		public IFileContent(int id) : base(id) { }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="entity">entityFrameworkClassObj</param>
		internal IFileContent(TEntityFContent entity) : base(entity) { }

	}
}
