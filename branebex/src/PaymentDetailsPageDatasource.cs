/*
 * Declares setHomeIndicator, the single parameterless callback this page datasource exposes.
 */
namespace branebex
{
	public interface PaymentDetailsPageDatasource {
		void setHomeIndicator();
	}
}
