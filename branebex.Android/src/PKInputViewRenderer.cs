/*
 * Connects the shared PKInputView to the FieldHolder card-entry control. The element's datasource
 * receives this renderer, so shared code can prefill the fields through setCard. FieldHolder calls
 * back through the card-valid listener. CardIsValid and SyncCardData both read the four fields,
 * turn the expiry parts into numbers and pass everything to the nearest PaymentDetailsPage. They
 * differ only in the page method they call.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using branebex;
using branebex.Android;
using branebex.Extensions;

using System;

using CyviRel;
using CyviRel.Views;

[assembly: ExportRenderer(typeof(PKInputView), typeof(PKInputViewRenderer))]
namespace branebex.Android
{
	/// <summary>
	/// Hosts the CyviRel FieldHolder inside a RelativeLayout and passes entered card data up to
	/// the nearest PaymentDetailsPage ancestor.
	/// </summary>
	public class PKInputViewRenderer:ViewRenderer<PKInputView, global::Android.Widget.RelativeLayout>, CCDataSource,ICardValidListener
	{
		private FieldHolder _cardField;

		protected override void OnElementChanged (ElementChangedEventArgs<PKInputView> e)
		{
			base.OnElementChanged (e);

			// The layout and FieldHolder are built once; until then _cardField is null and setCard
			// would throw.
			if (e.OldElement == null) {
				var view = new global::Android.Widget.RelativeLayout (Context);

				var element = this.Element;
				element.datasource = this;

				_cardField = new FieldHolder (Context);
				_cardField.CardValidListener = this;

				view.AddView (_cardField);

				SetNativeControl (view);
			}
		}

		/// <summary>
		/// Expiry values become strings before reaching FieldHolder: a four-digit year is cut with
		/// GetLast(2), and a one-digit month gets a leading zero, so 3 becomes "03". Two-digit
		/// values pass through unchanged.
		/// </summary>
		public void setCard(String cardNumber, UInt32 expiryMonth, UInt32 expiryYear, String cvv)
		{
			var exprYear = expiryYear.ToString ();
			var exprMonth = expiryMonth.ToString ();

			if (exprYear.Length == 4) {
				exprYear = exprYear.GetLast (2);
			}

			if (exprMonth.Length == 1) {
				exprMonth = "0" + exprMonth;
			}

			_cardField.SetCard (cardNumber, exprMonth, exprYear, cvv);
		}

		public void CardIsValid() {
			// Climbs the Parent chain until it meets a PaymentDetailsPage or runs out; without
			// such an ancestor nothing is reported.
			Xamarin.Forms.Element element=this.Element.Parent;
			for (; element != null && !(element is PaymentDetailsPage); element = element.Parent)
			{

			}
			PaymentDetailsPage formPage = null;
			if(element is PaymentDetailsPage){
				formPage = (PaymentDetailsPage)element;
			}

			if (formPage != null) {
				var cardNumber="";
				var expiryMonth=(UInt32)0;
				var expiryYear=(UInt32)0;
				var cvv="";

				// Empty fields keep the defaults of "" or 0. Non-empty expiry text goes through
				// Convert.ToUInt32, which throws on non-numeric text.
				if(_cardField.CardNumber.Length>0 || _cardField.CardNumber!=""){
					cardNumber = _cardField.CardNumber;
				}
				if(_cardField.ExprMonth.Length>0 || _cardField.ExprMonth!=""){
					expiryMonth =  Convert.ToUInt32( _cardField.ExprMonth );
				}
				if(_cardField.ExprYear.Length>0 || _cardField.ExprYear!=""){
					expiryYear =  Convert.ToUInt32( _cardField.ExprYear );
				}
				if(_cardField.CVV.Length>0 || _cardField.CVV!=""){
					cvv = _cardField.CVV;
				}

				formPage.onCardManualCaptured (cardNumber, expiryMonth, expiryYear, cvv,true);
			}
		}

		/// <summary>
		/// Uses the same ancestor lookup and field reading as CardIsValid, but reports through
		/// updateCCInputData instead of onCardManualCaptured.
		/// </summary>
		public void SyncCardData(){
			Xamarin.Forms.Element element=this.Element.Parent;
			for (; element != null && !(element is PaymentDetailsPage); element = element.Parent)
			{

			}
			PaymentDetailsPage formPage = null;
			if(element is PaymentDetailsPage){
				formPage = (PaymentDetailsPage)element;
			}

			if (formPage != null) {
				var cardNumber="";
				var expiryMonth=(UInt32)0;
				var expiryYear=(UInt32)0;
				var cvv="";

				if(_cardField.CardNumber.Length>0 || _cardField.CardNumber!=""){
					cardNumber = _cardField.CardNumber;
				}
				if(_cardField.ExprMonth.Length>0 || _cardField.ExprMonth!=""){
					expiryMonth =  Convert.ToUInt32( _cardField.ExprMonth );
				}
				if(_cardField.ExprYear.Length>0 || _cardField.ExprYear!=""){
					expiryYear =  Convert.ToUInt32( _cardField.ExprYear );
				}
				if(_cardField.CVV.Length>0 || _cardField.CVV!=""){
					cvv = _cardField.CVV;
				}

				formPage.updateCCInputData (cardNumber, expiryMonth, expiryYear, cvv,true);
			}
		}
	}
}
