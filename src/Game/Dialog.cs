namespace Game
{
	// A window that the dialog queue shows one at a time.
	public interface Dialog
	{
		string DialogId { get; }

		void Show();
	}
}
