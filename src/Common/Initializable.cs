namespace Common
{
	// Something that is made ready each time it is handed out.
	public interface Initializable
	{
		void Init();
	}
}
