namespace branebex
{
	public interface SignatureViewDatasource
	{
		void clearSignature();
		bool hasSignature();
	}

	/// <summary>
	/// Raised by the platform view whenever the drawn signature changes.
	/// </summary>
	public interface SignatureViewDelegate
	{
		void onPointsChanged();
	}
}
