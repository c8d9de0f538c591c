namespace MessageBoxStyle
{
	/// <summary>
	/// What a message box shows: its type, summary, detail text and caption.
	/// </summary>
	public class Config
	{
		public string Type;
		public string Abstract;
		public string Detail;
		public string Title = DEFINE_MESSAGE.PRODUCTION;
	}
}
