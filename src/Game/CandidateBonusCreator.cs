/*
 * Turns static CandidateBonusData into a CandidateBonusViewModel obtained from
 * CandidateBonusController. It copies the id, type and display text id, and adds one
 * ParameterViewModel from ParameterController for each data parameter, in index order.
 */
namespace Game
{
	internal class CandidateBonusCreator
	{
		private readonly CandidateBonusController candidateBonusController;
		private readonly ParameterController parameterController;

		public CandidateBonusCreator (CandidateBonusController candidateBonusController, ParameterController parameterController)
		{
			this.candidateBonusController = candidateBonusController;
			this.parameterController = parameterController;
		}

		public CandidateBonusViewModel Create (CandidateBonusData data)
		{
			CandidateBonusViewModel viewModel = candidateBonusController.CreateCandidateBonus();
			viewModel.Id = data.Id;
			viewModel.Data = data;
			viewModel.Type = data.Type;
			viewModel.DisplayTextId = data.DisplayTextId;

			for (int i = 0; i < data.ParameterCount; ++i)
			{
				ParameterData parameterData = data.GetParameterAt(i);

				// Each parameter gets its own fresh view model instead of sharing the data object.
				ParameterViewModel parameter = parameterController.CreateParameter();
				parameter.Key = parameterData.Key;
				parameter.Value = parameterData.Value;

				viewModel.Parameters.Add(parameter);
			}

			return viewModel;
		}
	}
}
