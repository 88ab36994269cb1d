/*
 * Loads payment profiles from Controller.PaymentProfiles into a collection and raises
 * CategoriesLoaded when done. A load starts from LoadCategoryItemsCommand or
 * LoadCategoryItemsAsync, and IsBusy makes any call that arrives during a load return at once.
 */
using System;
using Xamarin.Forms;
using branebex.API;
using System.Collections.ObjectModel;

using Newtonsoft.Json;
using System.Net.Http;
using branebex.UI;

namespace branebex.ViewModels
{
	public class NewTransactionViewModel : BaseViewModel
	{
		public event EventHandler CategoriesLoaded;

		public NewTransactionViewModel()
		{

		}

		public NewTransactionViewModel(ObservableCollection<PaymentProfile> categories)
		{
			_categories = categories;
		}

		ObservableCollection<PaymentProfile> _categories = new ObservableCollection<PaymentProfile>();
		public ObservableCollection<PaymentProfile> Categories
		{
			get { 
				return _categories;
			}
			set
			{ 
				_categories = value;
				OnPropertyChanged ("Categories");
			}
		}

		Command loadCategoryItemsCommand;
		public Command LoadCategoryItemsCommand
		{ 
			get { 
				// The command is built on first access, and the same instance is returned after
				// that.
				return loadCategoryItemsCommand ?? (loadCategoryItemsCommand = new Command(() => ExecuteLoadCategoryItemsCommand()));
			}
		}

		public void LoadCategoryItemsAsync()
		{
			ExecuteLoadCategoryItemsCommand();
		}
			
		async void ExecuteLoadCategoryItemsCommand()
		{
			if(IsBusy) return;
			IsBusy = true;

			var response = await Controller.PaymentProfiles();

			var results = response.Value;

			// The result replaces the backing field directly and skips the Categories setter, so
			// no PropertyChanged is raised; listeners learn of the new data through
			// CategoriesLoaded.
			_categories = results;

			if(CategoriesLoaded != null)
				CategoriesLoaded(this, null);

			IsBusy = false;
		}

	}

}
