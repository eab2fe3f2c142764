

/// <summary>
/// Resolves a DistrictIssuesController to create its model; Bind adds nothing beyond base.Bind.
/// </summary>
public class DistrictIssuesViewViewBase : DistrictIssuesViewBase {
	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<DistrictIssuesController>());
	}

	
   	public override void Bind() {
		base.Bind();
	}
}
