/*
 * Records fabricate actions and settles them when a scandal is exposed. Init stores the learning
 * rate and subscribes OnScandalExposed. AddFabricateData keeps copies of each action, and every
 * exposure removes the copies aimed at that scandal.
 */
using Common.Signal;
using Common.Utils;
using Game;

public class QTableHandlerView
{
	private float learningRate;

	private SimpleList<QTableStateData> fabricateDataList = new SimpleList<QTableStateData>();
	private SimpleList<QTableStateData> removalList = new SimpleList<QTableStateData>();

	public void Init(float learningRate)
    {
		this.learningRate = learningRate;
		GameSignals.SCANDAL_EXPOSED.AddListener(OnScandalExposed);
    }

	public void AddFabricateData(QTableStateData data)
    {
		Assertion.Assert("Fabricate".Equals(data.Action));

		// Two copies are kept, one targeting the candidate's scandal in the district and one the
		// opponent's, so the action matches whichever of the two scandals is exposed.
		QTableStateData copy1 = new QTableStateData();
		data.CopyTo(copy1);
		copy1.TargetScandal = copy1.District.FindScandal(copy1.Candidate.Identifier);
		fabricateDataList.Add(copy1);

		QTableStateData copy2 = new QTableStateData();
		data.CopyTo(copy2);
		copy2.TargetScandal = copy2.District.FindScandal(copy2.Candidate.Opponent.Identifier);
		fabricateDataList.Add(copy2);
	}

	private void OnScandalExposed(ISignalParameters parameters)
    {
		var scandal = parameters.GetParameter("ScandalViewModel") as ScandalViewModel;
		var reputationChange = (int)parameters.GetParameter("ReputationChange");

		int budget = 0;
		int logistics = 0;
		CandidateViewModel candidate = null;

		for (int index = 0; index < fabricateDataList.Count; ++index)
        {
			var fabricateData = fabricateDataList[index];

			// Matching is by reference; the object cast keeps any overloaded equality out of it.
			if ((object)fabricateData.TargetScandal == scandal)
            {
				budget += fabricateData.Budget;
				logistics += fabricateData.LogisticsUsed;
				
				if (candidate == null)
                {
					candidate = fabricateData.Candidate;
				}

				removalList.Add(fabricateData);
			}
        }

		// Entries are removed after the scan so the indexed loop never sees the list shrink;
		// removalList is then cleared for the next signal.
		for (int index = 0; index < removalList.Count; ++index)
		{
			fabricateDataList.Remove(removalList[index]);
		}
		removalList.Clear();
    }
}
