namespace Game
{
	// The concerns a district can have and a candidate can take as its platform.
	public class Concern
	{
		public static readonly Concern[] ALL = {
			new Concern("Employment"), new Concern("Environment"), new Concern("LawOrder"), new Concern("PublicWorks"),
			new Concern("Education"), new Concern("Health"), new Concern("Religion")
		};

		private readonly string id;

		private Concern(string id)
		{
			this.id = id;
		}

		public string Id
		{
			get
			{
				return id;
			}
		}

		public string DisplayText
		{
			get
			{
				return LocalizationCenter.GetTranslation("Concerns/" + id);
			}
		}
	}
}
