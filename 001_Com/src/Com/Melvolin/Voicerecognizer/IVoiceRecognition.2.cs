using System;
using Android.Runtime;

namespace Com.Melvolin.Voicerecognizer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']"
	[Register ("com/melvolin/voicerecognizer/IVoiceRecognition", "", "Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker")]
	public interface IVoiceRecognition : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='Destroy' and count(parameter)=0]"
		[Register ("Destroy", "()V", "GetDestroyHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void Destroy ();

		/// <summary>
		/// Maps the Java getDelegate and setDelegate pair onto one property; every recognizer
		/// callback in IVoiceRecognitionDelegate goes to whatever object is assigned here, so
		/// replacing it redirects all later events.
		/// </summary>
		IVoiceRecognitionDelegate Delegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='getDelegate' and count(parameter)=0]"
			[Register ("getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;", "GetGetDelegateHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.melvolin.voicerecognizer.IVoiceRecognitionDelegate']]"
			[Register ("setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V", "GetSetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_Handler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='StartListening' and count(parameter)=0]"
		[Register ("StartListening", "()V", "GetStartListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void StartListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='StopListening' and count(parameter)=0]"
		[Register ("StopListening", "()V", "GetStopListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void StopListening ();

	}
}
