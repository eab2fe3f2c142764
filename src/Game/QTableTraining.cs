namespace Game
{
	// After each opponent action every reward model's value of that action in the state before is updated in the Q-table, from the reward of the district's change.
	public static class QTableTraining
	{
		private const float LEARNING_RATE = 0.1f;

		private static readonly IRewardModel[] REWARD_MODELS = {
			new FundsSourceRewardModel(), new JustBailiwickRewardModel(), new SecureBailiwickRewardModel(),
			new HarassRewardModel(), new FullyOwnedRewardModel(), new SecureRewardModel()
		};

		private static QTableHandlerView handler;

		public static void Learn(QTableStateData before, string beforeText)
		{
			if (handler == null)
			{
				handler = new QTableHandlerView();
				handler.Init(LEARNING_RATE);
			}
			string afterText = QTableStateData.ResolveTextId(before.Candidate, before.District);
			foreach (IRewardModel model in REWARD_MODELS)
			{
				float reward = model.ComputeReward(before, before.Candidate, before.District);
				QTable.Enqueue(new UpdateQTableTransaction(beforeText, afterText, before.Action, model.Name, reward, LEARNING_RATE));
			}
			// A fabricated scandal pays off only when it comes to light.
			if (before.Action == "Fabricate")
			{
				handler.AddFabricateData(before);
			}
		}
	}
}
