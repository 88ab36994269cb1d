using System;
using Xamarin.Forms;
using branebex.UI;
using branebex;

namespace branebex
{
	/**
     *  The SignatureView class is the base class for capturing signature input. 
     *  It inherits directly from BoxView as a means of defining platform-sepecific signatureview controls from _shared_ code.  
     *  SignatureView extends BoxView only to enable concrete^ class inheritance and does not utilize the base class's behavoir, methods, or properties at all.
     */
	public class SignatureView : BoxView
	{
		/**
         *  `Delegate` holds a reference to the signatureview's delegate. 
         *  The signatureview synchronously notifies its delegate when it's signature-points change. 
         *  Because the signatureview must notify one specific object if its state changes, it has a `Delegate` field, but does not have an array of `Delegates`. 
         *  The object assigned to the `Delegate` field must conform to the `SignatureViewDelegate` interface.
         */ 
		public SignatureViewDelegate Delegate;

		/**
		 *  `Datasource` holds a reference to the signatureview's datasource. 
		 *  The signatureview forwards requests to clear and query its signature to its datasource. 
		 *  Because the signatureview forwards these requests to one object, it has a `Datasource` field, but does not have an array of `Datasources`. 
		 *  The object assigned to the `Datasource` field must conform to the `SignatureViewDatasource` interface.
		 */
		public SignatureViewDatasource Datasource;

		/**
         *  `onPointsChanged` synchronously informs the signatureview's delegate about changes in the signature points.
         */
		public void onPointsChanged () {
			if (this.Delegate != null) {
				this.Delegate.onPointsChanged ();
			}
		}

		/// <summary>
		/// Does nothing without a datasource.
		/// </summary>
		public void clearSignature () {
			if (this.Datasource != null) {
				this.Datasource.clearSignature ();
			}
		}

		/// <summary>
		/// Reports no signature when no datasource is set, so a caller requiring a signature treats
		/// a missing datasource as unsigned.
		/// </summary>
		public bool hasSignature () {
			return this.Datasource != null && this.Datasource.hasSignature ();
		}
	}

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
