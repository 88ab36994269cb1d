/*
 * Base for view models: setting IsBusy raises PropertyChanged with "IsBusy" even when the value is
 * unchanged, and nothing is raised without a subscriber.
 */
using System.ComponentModel;

namespace branebex.ViewModels
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		bool isBusy;
		public bool IsBusy
		{
			get { return isBusy; }
			set
			{
				isBusy = value;
				OnPropertyChanged ("IsBusy");
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
